// Stand-in for ToLua's LuaInterface.TypeChecker, TypeTraits<T> and StackTraits<T> (ToLua is not
// available here): the per-type checks behind overload selection, and generic reads.
using System;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2>(L, pos) && TypeTraits<T3>.Check(L, pos + 2);
        }

        public static bool CheckTypes<T1, T2, T3, T4, T5, T6>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2, T3>(L, pos) && CheckTypes<T4, T5, T6>(L, pos + 3);
        }

        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            object o = l.Type(pos) == LuaType.UserData ? LuaState.Get(l).ObjectAt(l, pos) : null;
            return o != null && o.GetType() == t;
        }

        // nil passes for reference types; numbers for numeric types; vector and colour types by the
        // table's fields; objects by their type.
        internal static bool CheckType(Type t, IntPtr L, int pos)
        {
            Lua l = Lua.FromIntPtr(L);
            switch (l.Type(pos))
            {
                case LuaType.None:
                case LuaType.Nil: return !t.IsValueType;
                case LuaType.Number: return t.IsPrimitive && t != typeof(bool) && t != typeof(char) && t != typeof(IntPtr);
                case LuaType.String: return t == typeof(string) || t == typeof(object);
                case LuaType.Boolean: return t == typeof(bool) || t == typeof(object);
                case LuaType.Function: return t == typeof(LuaFunction) || t == typeof(Action) || t == typeof(object);
                case LuaType.UserData: return t.IsInstanceOfType(LuaState.Get(l).ObjectAt(l, pos));
                // A table passes as Vector2, Vector3, Vector4, Quaternion, Color or Color32 here
                // only by having number fields with those letters, with no look at its metatable.
                // ToLua instead tells these value types apart by the table's metatable, so a plain
                // table with the same fields would not pass there.
                case LuaType.Table:
                    if (t == typeof(Vector2)) return Has(l, pos, "xy") && !Has(l, pos, "z");
                    if (t == typeof(Vector3)) return Has(l, pos, "xyz") && !Has(l, pos, "w");
                    if (t == typeof(Vector4) || t == typeof(Quaternion)) return Has(l, pos, "xyzw");
                    return (t == typeof(Color) || t == typeof(Color32)) && Has(l, pos, "rgb");
                default: return false;
            }
        }

        // Whether the table at pos has a number in each field named by a letter of names.
        static bool Has(Lua l, int pos, string names)
        {
            pos = l.AbsIndex(pos);
            foreach (char c in names)
            {
                l.PushString(c.ToString());
                LuaType lt = l.RawGet(pos);
                l.Pop(1);
                if (lt != LuaType.Number) return false;
            }
            return true;
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => TypeChecker.CheckType(typeof(T), L, pos);
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push;
        public static Func<IntPtr, int, T> To = (L, pos) => (T)ToLua.ToValue(L, pos, typeof(T));
    }
}
