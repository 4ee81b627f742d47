/*
 * Checks the byte-order helpers of LuaFramework.Converter and the numbering of the request and
 * reply codes in Protocal. GetBigEndian reverses the bytes of each integer width and of double and
 * float, so applying it twice gives the value back, while GetLittleEndian returns values unchanged
 * on this little-endian host.
 */
using System;
using System.Linq;
using System.Reflection;
using LuaFramework;
using Xunit;

namespace Farm.Tests
{
    public class ConverterTests
    {
        [Fact]
        public void BigEndianSwapsBytesAndIsItsOwnInverse()
        {
            // Each width has its own overload, and the bytes are reversed within that width only:
            // two bytes for UInt16, four for int and uint, eight for long.
            Assert.Equal(0x44332211, Converter.GetBigEndian(0x11223344));
            Assert.Equal((UInt16)0x3412, Converter.GetBigEndian((UInt16)0x1234));
            Assert.Equal(0x44332211u, Converter.GetBigEndian(0x11223344u));
            Assert.Equal(0x0807060504030201L, Converter.GetBigEndian(0x0102030405060708L));
            // Round trips use negative values and values with the top byte set, so a swap that
            // lost the sign or the high bits would fail here.
            Assert.Equal(-2, Converter.GetBigEndian(Converter.GetBigEndian(-2)));
            Assert.Equal((UInt16)0xFF01, Converter.GetBigEndian(Converter.GetBigEndian((UInt16)0xFF01)));
            Assert.Equal(0xFF000001u, Converter.GetBigEndian(Converter.GetBigEndian(0xFF000001u)));
            Assert.Equal(-5L, Converter.GetBigEndian(Converter.GetBigEndian(-5L)));
            Assert.Equal(1.25, Converter.GetBigEndian(Converter.GetBigEndian(1.25)));
            // Doubles are compared byte by byte against BitConverter's reversed bytes, because the
            // swapped double is not a meaningful number to compare directly.
            Assert.Equal(BitConverter.GetBytes(1.25).Reverse(), BitConverter.GetBytes(Converter.GetBigEndian(1.25)));
        }

        [Fact]
        public void LittleEndianIsIdentityOnThisHost()
        {
            Assert.Equal(0x11223344, Converter.GetLittleEndian(0x11223344));
            Assert.Equal(0x11223344u, Converter.GetLittleEndian(0x11223344u));
            Assert.Equal((UInt16)0x1234, Converter.GetLittleEndian((UInt16)0x1234));
            Assert.Equal(2.5, Converter.GetLittleEndian(2.5));
        }

        [Fact]
        public void FloatSwapKeepsTheFraction()
        {
            // The float swap must move all four bytes and not convert through an integer, or the
            // fraction of 1.5f would not survive the round trip.
            Assert.Equal(1.5f, Converter.GetBigEndian(Converter.GetBigEndian(1.5f)));
            // 1.5f is 0x3FC00000; reversed it reads 0x0000C03F
            Assert.Equal(0x0000C03F, BitConverter.SingleToInt32Bits(Converter.GetBigEndian(1.5f)));
        }

        [Fact]
        public void EveryRequestIsItsReplyLessOne()
        {
            var codes = typeof(Protocal).GetFields(BindingFlags.Public | BindingFlags.Static)
                .ToDictionary(f => f.Name, f => (int)f.GetValue(null));
            // A name like XReq is paired only when XRes exists; [..^3] drops the three-letter
            // suffix.
            var pairs = codes.Where(c => c.Key.EndsWith("Req") && codes.ContainsKey(c.Key[..^3] + "Res")).ToList();
            // The count guard keeps the check from passing if reflection found few or no fields.
            Assert.True(pairs.Count > 40);
            foreach (var req in pairs)
                Assert.True(codes[req.Key[..^3] + "Res"] == req.Value + 1, req.Key);
        }
    }
}
