// Stand-in for ToLua's LuaInterface.ToLua (ToLua is not available here): reading and pushing values for
// the wraps. Check* helpers throw a C# exception, which the wrap's catch turns into a Lua error.
// Vector2/3/4 and Quaternion cross as tables {x, y, z, w}, Color and Color32 as {r, g, b, a}.
using System;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lua.FromIntPtr(L).GetTop();
            if (n != count)
            {
                throw new ArgumentException("invalid arguments count to method: " + LuaState.current + " (expected " + count + ", got " + n + ")");
            }
        }

        // No type check: nil gives null, a wrong type fails later at the caller's cast.
        public static object ToObject(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            switch (l.Type(pos))
            {
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.Number: return l.ToNumber(pos);
                case LuaType.String: return l.ToString(pos, false);
                case LuaType.UserData: return LuaState.Get(l).ObjectAt(l, pos);
                case LuaType.Function: return NewFunction(l, pos);
                default: return null;
            }
        }

        public static object CheckObject<T>(IntPtr L, int pos) where T : class
        {
            return CheckObject(L, pos, typeof(T));
        }

        // nil gives null for a reference type; anything but an object of that type is refused.
        public static object CheckObject(IntPtr L, int pos, Type type)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType lt = l.Type(pos);
            if (lt <= LuaType.Nil && !type.IsValueType) return null;
            if (lt == LuaType.UserData)
            {
                object o = LuaState.Get(l).ObjectAt(l, pos);
                if (type.IsInstanceOfType(o)) return o;
            }
            throw BadArgument(l, pos, type.FullName);
        }

        public static string CheckString(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType lt = l.Type(pos);
            if (lt <= LuaType.Nil) return null;
            if (lt == LuaType.String || lt == LuaType.Number) return l.ToString(pos, false);
            throw BadArgument(l, pos, "string");
        }

        public static string ToString(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            return l.IsStringOrNumber(pos) ? l.ToString(pos, false) : null;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType lt = l.Type(pos);
            if (lt <= LuaType.Nil) return null;
            if (lt == LuaType.Function) return NewFunction(l, pos);
            throw BadArgument(l, pos, "function");
        }

        // A Lua function becomes a System.Action that calls it (the only delegate type the wraps ask for).
        public static Delegate CheckDelegate<T>(IntPtr L, int pos)
        {
            if (typeof(T) != typeof(Action)) throw new NotSupportedException("delegate type " + typeof(T).FullName);
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) == LuaType.UserData && LuaState.Get(l).ObjectAt(l, pos) is Action pushed) return pushed;   // a delegate that C# pushed comes back as itself
            LuaFunction f = CheckLuaFunction(L, pos);
            if (f == null) return null;
            Action a = () => f.Call();
            return a;
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int pos) { return CheckArray<T>(L, pos); }

        public static T[] CheckStructArray<T>(IntPtr L, int pos) { return CheckArray<T>(L, pos); }

        // An array object of T[], or a Lua sequence whose every item passes T's check.
        static T[] CheckArray<T>(IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaType lt = l.Type(pos);
            if (lt <= LuaType.Nil) return null;
            if (lt == LuaType.UserData && LuaState.Get(l).ObjectAt(l, pos) is T[] array) return array;
            if (lt == LuaType.Table)
            {
                pos = l.AbsIndex(pos);
                T[] items = new T[l.RawLen(pos)];
                for (int i = 0; i < items.Length; i++)
                {
                    l.RawGetInteger(pos, i + 1);
                    bool ok = TypeTraits<T>.Check(L, -1);
                    if (ok) items[i] = StackTraits<T>.To(L, l.GetTop());
                    l.Pop(1);
                    if (!ok) throw BadArgument(l, pos, typeof(T).FullName + "[]");
                }
                return items;
            }
            throw BadArgument(l, pos, typeof(T).FullName + "[]");
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            float[] v = Fields(L, pos, "Vector2", "xy");
            return new Vector2(v[0], v[1]);
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            float[] v = Fields(L, pos, "Vector3", "xyz");
            return new Vector3(v[0], v[1], v[2]);
        }

        public static Vector4 ToVector4(IntPtr L, int pos)
        {
            float[] v = Fields(L, pos, "Vector4", "xyzw");
            return new Vector4(v[0], v[1], v[2], v[3]);
        }

        public static Color ToColor(IntPtr L, int pos)
        {
            float[] v = Fields(L, pos, "Color", "rgba", 1);
            return new Color(v[0], v[1], v[2], v[3]);
        }

        // Reads the number fields named by the letters of names from the table at pos; a missing field
        // reads 0, a missing a reads alpha.
        static float[] Fields(IntPtr L, int pos, string kind, string names, float alpha = 0)
        {
            Lua l = Lua.FromIntPtr(L);
            if (l.Type(pos) != LuaType.Table) throw BadArgument(l, pos, kind);
            pos = l.AbsIndex(pos);
            float[] v = new float[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                l.PushString(names[i].ToString());
                l.RawGet(pos);
                v[i] = l.IsNil(-1) && names[i] == 'a' ? alpha : (float)l.ToNumber(-1);
                l.Pop(1);
            }
            return v;
        }

        public static void Push(IntPtr L, Enum e) { PushAny(L, e); }
        public static void Push(IntPtr L, Vector2 v) { PushAny(L, v); }
        public static void Push(IntPtr L, Vector3 v) { PushAny(L, v); }
        public static void Push(IntPtr L, Vector4 v) { PushAny(L, v); }
        public static void Push(IntPtr L, Quaternion q) { PushAny(L, q); }
        public static void Push(IntPtr L, Color c) { PushAny(L, c); }
        public static void Push(IntPtr L, Array a) { PushAny(L, a); }
        public static void Push(IntPtr L, System.Collections.IEnumerator e) { PushAny(L, e); }
        public static void Push(IntPtr L, UnityEngine.Object o) { PushAny(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { PushAny(L, o); }
        public static void PushValue<T>(IntPtr L, T v) where T : struct { PushAny(L, v); }
        public static void PushObject(IntPtr L, object o) { PushAny(L, o); }

        // Writes a modified struct copy back into the userdata at pos.
        public static void SetBack(IntPtr L, int pos, object o)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaState.Get(l).SetObject(l, pos, o);
        }

        // Registered like any callback, so an exception here is turned into a Lua error by LuaState.Run.
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        // Any C# value by its runtime type: numbers, strings, booleans, the vector and colour tables, Lua
        // functions, and everything else as an object (a destroyed engine object as nil).
        internal static void PushAny(IntPtr L, object o)
        {
            Lua l = Lua.FromIntPtr(L);
            if (o == null || (o is UnityEngine.Object u && u == null)) { l.PushNil(); return; }
            if (o is Enum) { LuaState.Get(l).PushObject(l, o); return; }
            switch (Type.GetTypeCode(o.GetType()))
            {
                case TypeCode.String: l.PushString((string)o); return;
                case TypeCode.Boolean: l.PushBoolean((bool)o); return;
                case TypeCode.SByte: case TypeCode.Byte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                    l.PushInteger(Convert.ToInt64(o)); return;
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    l.PushNumber(Convert.ToDouble(o)); return;
            }
            switch (o)
            {
                case Vector2 v: PushTable(l, "xy", v.x, v.y); return;
                case Vector3 v: PushTable(l, "xyz", v.x, v.y, v.z); return;
                case Vector4 v: PushTable(l, "xyzw", v.x, v.y, v.z, v.w); return;
                case Quaternion q: PushTable(l, "xyzw", q.x, q.y, q.z, q.w); return;
                case Color c: PushTable(l, "rgba", c.r, c.g, c.b, c.a); return;
                case Color32 c: PushTable(l, "rgba", c.r, c.g, c.b, c.a); return;
                case LuaFunction f: f.Push(l); return;
            }
            LuaState.Get(l).PushObject(l, o);
        }

        static void PushTable(Lua l, string names, params float[] values)
        {
            l.CreateTable(0, names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                l.PushString(names[i].ToString());
                l.PushNumber(values[i]);
                l.RawSet(-3);
            }
        }

        // The value at pos as a T for StackTraits<T>.To: vector and colour tables, numbers, objects.
        internal static object ToValue(IntPtr L, int pos, Type t)
        {
            Lua l = Lua.FromIntPtr(L);
            if (t == typeof(Vector2)) return ToVector2(L, pos);
            if (t == typeof(Vector3)) return ToVector3(L, pos);
            if (t == typeof(Vector4)) return ToVector4(L, pos);
            if (t == typeof(Color)) return ToColor(L, pos);
            if (t == typeof(Quaternion))
            {
                float[] q = Fields(L, pos, "Quaternion", "xyzw");
                return new Quaternion(q[0], q[1], q[2], q[3]);
            }
            if (t == typeof(Color32))
            {
                float[] c = Fields(L, pos, "Color32", "rgba", 255);
                return new Color32((byte)c[0], (byte)c[1], (byte)c[2], (byte)c[3]);
            }
            if (t.IsPrimitive && l.Type(pos) == LuaType.Number)
            {
                double d = l.ToNumber(pos);
                return Convert.ChangeType(t == typeof(float) || t == typeof(double) ? d : Math.Truncate(d), t);
            }
            return ToObject(L, pos);
        }

        static LuaFunction NewFunction(Lua l, int pos)
        {
            l.PushCopy(pos);
            return new LuaFunction(LuaState.Get(l), l.Ref(LuaRegistry.Index));
        }

        internal static ArgumentException BadArgument(Lua l, int pos, string expected)
        {
            object o = l.Type(pos) == LuaType.UserData ? LuaState.Get(l).ObjectAt(l, pos) : null;
            string got = o != null ? o.GetType().FullName : l.TypeName(l.Type(pos));
            return new ArgumentException("bad argument #" + pos + " to '" + LuaState.current + "' (" + expected + " expected, got " + got + ")");
        }
    }
}
