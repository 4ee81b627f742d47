/*
 * Converts numbers between the host's byte order and a fixed big- or little-endian order. Each
 * GetBigEndian or GetLittleEndian overload checks BitConverter.IsLittleEndian and either returns
 * the value untouched or hands it to the matching swapByteOrder overload, so one call both encodes
 * and decodes. Integer swaps move bytes with shifts and masks, while the double and float swaps
 * reverse their byte arrays.
 */
using System;

namespace LuaFramework
{
    public class Converter
    {
        /// <summary>
        /// On a little-endian host 0x01020304 comes back as 0x04030201; on a big-endian host it is
        /// returned unchanged.
        /// </summary>
        public static int GetBigEndian(int value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        public static UInt16 GetBigEndian(UInt16 value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        public static UInt32 GetBigEndian(UInt32 value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        public static Int64 GetBigEndian(Int64 value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        public static double GetBigEndian(double value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        public static float GetBigEndian(float value)
        {
            if (BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        public static int GetLittleEndian(int value)
        {
            if (!BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        public static UInt32 GetLittleEndian(UInt32 value)
        {
            if (!BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        /// <summary>
        /// Bits per byte; each swap multiplies it by a byte position to get a shift amount.
        /// </summary>
        const int BYTE_BITS = 8;

        public static UInt16 GetLittleEndian(UInt16 value)
        {
            if (!BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        public static double GetLittleEndian(double value)
        {
            if (!BitConverter.IsLittleEndian)
                return swapByteOrder(value);

            return value;
        }

        static int swapByteOrder(int value)
        {
            // Byte i of the input moves to byte 3-i. Masking with 0xff after each right shift
            // keeps the sign bits of a negative int out of the result.
            return (int)(((value >> (0 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 3) |
                            ((value >> (1 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 2) |
                            ((value >> (2 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 1) |
                            ((value >> (3 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 0));
        }

        static Int64 swapByteOrder(Int64 value)
        {
            // The shifts run on an unsigned copy so right shifts bring in zeros; the cast back to
            // Int64 keeps the bit pattern.
            UInt64 uvalue = (UInt64)value;
            return (Int64)(((uvalue >> (0 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 7) |
                            ((uvalue >> (1 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 6) |
                            ((uvalue >> (2 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 5) |
                            ((uvalue >> (3 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 4) |
                            ((uvalue >> (4 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 3) |
                            ((uvalue >> (5 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 2) |
                            ((uvalue >> (6 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 1) |
                            ((uvalue >> (7 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 0)
                            );
        }

        static UInt16 swapByteOrder(UInt16 value)
        {
            // The two bytes trade places, so 0x1234 becomes 0x3412; the shifts run in int, hence
            // the cast back.
            return (UInt16)(((value >> (0 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 1) |
                            ((value >> (1 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 0));
        }

        static UInt32 swapByteOrder(UInt32 value)
        {
            // This is the same four-byte reversal as the int overload, on an unsigned type with no
            // sign bits to mask.
            return (((value >> (0 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 3) |
                            ((value >> (1 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 2) |
                            ((value >> (2 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 1) |
                            ((value >> (3 * BYTE_BITS)) & 0xff) << (BYTE_BITS * 0));
        }


        static double swapByteOrder(double value)
        {
            // GetBytes gives the bytes in host order, and reversing all eight yields a double that
            // may not be a meaningful number until it is swapped back.
            byte[] data = BitConverter.GetBytes(value);
            Array.Reverse(data, 0, data.Length);
            return BitConverter.ToDouble(data, 0);
        }

        static float swapByteOrder(float value)
        {
            // The same reversal is applied over the four bytes of a float.
            byte[] data = BitConverter.GetBytes(value);
            Array.Reverse(data, 0, data.Length);
            return BitConverter.ToSingle(data, 0);
        }



    }
}
