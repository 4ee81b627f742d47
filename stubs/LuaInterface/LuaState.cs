// Stand-in for ToLua's LuaInterface.LuaState (ToLua is not available here): a Lua 5.4 state over KeraLua
// that registers the wraps (modules, classes, enums, static libraries) and runs the game's scripts.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public class LuaState
    {
        // The Lua half of the runtime, run once per state. C# never raises a Lua error (a longjmp through
        // .NET frames kills the process): a failing callback returns MARK and the message, and the
        // closure made by wrap() raises it as an error of the script line that made the call.
        // Class tables are the instances' metatables: methods are raw fields, variables live in '.get' and
        // '.set', '.base' is the base class; the class table's own metatable serves the static members.
        const string Runtime = @"
local MARK, gc, rawtostr = ...
local rawget, rawequal, error, type, tostring, setmetatable = rawget, rawequal, error, type, tostring, setmetatable
local package, dofile, traceback, gmatch, G = package, dofile, debug.traceback, string.gmatch, _G
local function check(a, ...)
  if rawequal(a, MARK) then error((...), 2) end
  return a, ...
end
local function wrap(f) return function(...) return check(f(...)) end end
local tostr = wrap(rawtostr)
local function missing(cls, k, what)
  return ""field or property '"" .. tostring(k) .. ""' "" .. what .. "" in "" .. rawget(cls, '.name')
end
local function index(cls, o, k)
  local c = cls
  repeat
    local v = rawget(c, k)
    if v ~= nil then return v end
    v = rawget(c, '.get')[k]
    if v then return v(o) end
    c = rawget(c, '.base')
  until not c
  if type(k) == 'number' then
    c = cls
    repeat
      local f = rawget(c, '.geti')
      if f then return f(o, k) end
      c = rawget(c, '.base')
    until not c
  end
  error(missing(cls, k, 'does not exist'), 2)
end
local function newindex(cls, o, k, v)
  local c = cls
  repeat
    local f = rawget(c, '.set')[k]
    if f then return f(o, v) end
    if rawget(c, '.get')[k] then error(missing(cls, k, 'is read-only'), 2) end
    c = rawget(c, '.base')
  until not c
  if type(k) == 'number' then
    c = cls
    repeat
      local f = rawget(c, '.seti')
      if f then return f(o, k, v) end
      c = rawget(c, '.base')
    until not c
  end
  error(missing(cls, k, 'does not exist'), 2)
end
local function newclass(name)
  local cls = {['.get'] = {}, ['.set'] = {}, ['.name'] = name, __gc = gc, __tostring = tostr}
  cls.__index = function(o, k) return index(cls, o, k) end
  cls.__newindex = function(o, k, v) return newindex(cls, o, k, v) end
  return setmetatable(cls, {__index = cls.__index, __newindex = cls.__newindex})
end
local function bindthis(o, get, set)
  return setmetatable({}, {__index = function(_, k) return get(o, k) end,
    __newindex = function(_, k, v) return set(o, k, v) end})
end
local function getfunc(name)
  local v = G
  for part in gmatch(name, '[^%.]+') do
    if type(v) ~= 'table' then return nil end
    v = v[part]
  end
  return v
end
local function runfile(name)
  local path, err = package.searchpath(name, package.path)
  if not path then error('cannot open ' .. name .. ':' .. err, 0) end
  return dofile(path)
end
local function setpath(p) package.path = p end
local function handler(m) return traceback(tostring(m), 2) end
return wrap, newclass, bindthis, getfunc, runfile, setpath, handler, setmetatable({}, {__mode = 'v'})
";

        internal static readonly IntPtr Mark = new IntPtr(0x70AC);
        const int Magic = 0x70AC0B1;

        static readonly Dictionary<Lua, LuaState> states = new Dictionary<Lua, LuaState>();
        // Keeps every delegate handed to native code alive, one per (function, name).
        static readonly Dictionary<(LuaCSFunction, string), KeraLua.LuaFunction> adapters = new Dictionary<(LuaCSFunction, string), KeraLua.LuaFunction>();
        [ThreadStatic] internal static string current;

        internal Lua lua;
        internal int refBindThis, refTraceback;
        int refWrap, refNewClass, refGetFunc, refRunFile, refSetPath, refUbox, listClass;
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(new Same());
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly Stack<int> modules = new Stack<int>();
        readonly Stack<string> prefixes = new Stack<string>();
        readonly List<string> searchPaths = new List<string>();
        int nextId, target;
        string targetName;

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = System.Text.Encoding.UTF8;
            lock (states) states[lua] = this;
            if (lua.LoadString(Runtime, "=tolua") != LuaStatus.OK) throw new InvalidOperationException(lua.ToString(-1, false));
            lua.PushLightUserData(Mark);
            lua.PushCFunction(Adapter(Gc, "__gc"));
            lua.PushCFunction(Adapter(ToLua.op_ToString, "__tostring"));
            Invoke(lua, 3, 8);
            refUbox = lua.Ref(LuaRegistry.Index);
            refTraceback = lua.Ref(LuaRegistry.Index);
            refSetPath = lua.Ref(LuaRegistry.Index);
            refRunFile = lua.Ref(LuaRegistry.Index);
            refGetFunc = lua.Ref(LuaRegistry.Index);
            refBindThis = lua.Ref(LuaRegistry.Index);
            refNewClass = lua.Ref(LuaRegistry.Index);
            refWrap = lua.Ref(LuaRegistry.Index);
            // Arrays and lists: obj[i] (from 0), obj.Length, obj.Count.
            listClass = NewClass("System.Collections.IList");
            target = listClass;
            targetName = "IList";
            RegFunction(".geti", ListItem);
            RegVar("Length", ListCount, null);
            RegVar("Count", ListCount, null);
            target = 0;
        }

        // ---- scripts ----

        // A folder searched by DoFile and by require ("Logic/Game" and "Logic.Game" -> Logic/Game.lua).
        public void AddSearchPath(string path)
        {
            path = path.Replace('\\', '/').TrimEnd('/');
            if (!path.Contains("?")) path += "/?.lua";
            if (searchPaths.Contains(path)) return;
            searchPaths.Add(path);
            lua.RawGetInteger(LuaRegistry.Index, refSetPath);
            lua.PushString(string.Join(";", searchPaths));
            Invoke(lua, 1, 0);
        }

        // Runs name(.lua) from the search paths; errors are logged.
        public void DoFile(string fileName)
        {
            if (fileName.EndsWith(".lua")) fileName = fileName.Substring(0, fileName.Length - 4);
            lua.RawGetInteger(LuaRegistry.Index, refRunFile);
            lua.PushString(fileName);
            Protected(1, 0);
        }

        public void DoString(string chunk)
        {
            int top = lua.GetTop();
            if (lua.LoadString(chunk, "LuaState.DoString") != LuaStatus.OK)
            {
                UnityEngine.Debug.LogError(lua.ToString(-1, false));
                lua.SetTop(top);
                return;
            }
            Protected(0, 0);
        }

        // "Module.func" (nested names allowed); null when there is no such function or the state is closed.
        public LuaFunction GetFunction(string name)
        {
            if (lua == null) return null;
            int top = lua.GetTop();
            lua.RawGetInteger(LuaRegistry.Index, refGetFunc);
            lua.PushString(name);
            LuaFunction f = null;
            if (Protected(1, 1) && lua.Type(-1) == LuaType.Function)
            {
                f = new LuaFunction(this, lua.Ref(LuaRegistry.Index));
            }
            lua.SetTop(top);
            return f;
        }

        public void Dispose()
        {
            if (lua == null) return;
            lua.Close();
            lock (states) states.Remove(lua);
            lua = null;
            objects.Clear();
            ids.Clear();
        }

        // Calls the function below nargs arguments under pcall with a traceback; an error is logged and
        // leaves the stack at its height before the function. keep: results left on success.
        internal bool Protected(int nargs, int keep)
        {
            int func = lua.GetTop() - nargs;
            lua.RawGetInteger(LuaRegistry.Index, refTraceback);
            lua.Insert(func);
            bool ok = lua.PCall(nargs, keep, func) == LuaStatus.OK;
            if (!ok)
            {
                UnityEngine.Debug.LogError(lua.ToString(-1, false));
                lua.SetTop(func - 1);
            }
            else
            {
                lua.Remove(func);
            }
            return ok;
        }

        // pcall for the runtime's own helpers; a failure becomes a C# exception.
        internal static void Invoke(Lua l, int nargs, int nresults)
        {
            if (l.PCall(nargs, nresults, 0) != LuaStatus.OK)
            {
                string m = l.ToString(-1, false);
                l.Pop(1);
                throw new InvalidOperationException(m);
            }
        }

        // ---- registration ----

        public void BeginModule(string name)
        {
            string prefix = Prefix();
            if (name == null)
            {
                PushModule();
            }
            else
            {
                PushModuleTable(name);
                prefix += name + ".";
            }
            modules.Push(lua.Ref(LuaRegistry.Index));
            prefixes.Push(prefix);
        }

        public void EndModule()
        {
            lua.Unref(LuaRegistry.Index, modules.Pop());
            prefixes.Pop();
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            name = name ?? TypeName(t);
            target = ClassRef(t);
            targetName = Prefix() + name;
            lua.RawGetInteger(LuaRegistry.Index, target);
            lua.PushString(".name");
            lua.PushString(targetName);
            lua.RawSet(-3);
            if (baseType != null)
            {
                lua.PushString(".base");
                lua.RawGetInteger(LuaRegistry.Index, ClassRef(baseType));
                lua.RawSet(-3);
            }
            SetInModule(name);
        }

        public void EndClass() { target = 0; }

        public void BeginEnum(Type t) { BeginClass(t, null); }

        public void EndEnum() { target = 0; }

        public void BeginStaticLibs(string name)
        {
            PushModuleTable(name);
            target = lua.Ref(LuaRegistry.Index);
            targetName = Prefix() + name;
        }

        public void EndStaticLibs()
        {
            lua.Unref(LuaRegistry.Index, target);
            target = 0;
        }

        public void RegFunction(string name, LuaCSFunction f)
        {
            if (target != 0) lua.RawGetInteger(LuaRegistry.Index, target); else PushModule();
            lua.PushString(name);
            PushFunction(lua, f, targetName + "." + name);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        // A null setter makes the variable read-only.
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            lua.RawGetInteger(LuaRegistry.Index, target);
            SetAccessor(".get", name, get);
            if (set != null) SetAccessor(".set", name, set);
            lua.Pop(1);
        }

        void SetAccessor(string table, string name, LuaCSFunction f)
        {
            lua.PushString(table);
            lua.RawGet(-2);
            lua.PushString(name);
            PushFunction(lua, f, targetName + "." + name);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        void PushModule()
        {
            if (modules.Count == 0) lua.PushGlobalTable(); else lua.RawGetInteger(LuaRegistry.Index, modules.Peek());
        }

        // Pushes module[name], made and stored there when it is not a table yet.
        void PushModuleTable(string name)
        {
            PushModule();
            lua.PushString(name);
            if (lua.RawGet(-2) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                lua.PushString(name);
                lua.PushCopy(-2);
                lua.RawSet(-4);
            }
            lua.Remove(-2);
        }

        string Prefix() { return prefixes.Count > 0 ? prefixes.Peek() : ""; }

        // Stores the table on top as module[name] and pops it.
        void SetInModule(string name)
        {
            PushModule();
            lua.PushString(name);
            lua.PushCopy(-3);
            lua.RawSet(-3);
            lua.Pop(2);
        }

        static string TypeName(Type t)
        {
            int i = t.Name.IndexOf('`');
            return i < 0 ? t.Name : t.Name.Substring(0, i);
        }

        // The class table of t, made empty (a placeholder) the first time; also used for unbound bases.
        int ClassRef(Type t)
        {
            int r;
            if (!classes.TryGetValue(t, out r)) classes[t] = r = NewClass(t.FullName);
            return r;
        }

        int NewClass(string name)
        {
            lua.RawGetInteger(LuaRegistry.Index, refNewClass);
            lua.PushString(name);
            Invoke(lua, 1, 1);
            return lua.Ref(LuaRegistry.Index);
        }

        // Pushes f wrapped in the Lua trampoline that raises its error marker.
        internal void PushFunction(Lua l, LuaCSFunction f, string name)
        {
            l.RawGetInteger(LuaRegistry.Index, refWrap);
            l.PushCFunction(Adapter(f, name));
            Invoke(l, 1, 1);
        }

        static KeraLua.LuaFunction Adapter(LuaCSFunction f, string name)
        {
            lock (adapters)
            {
                KeraLua.LuaFunction a;
                if (!adapters.TryGetValue((f, name), out a))
                {
                    a = L => Run(f, name, L);
                    adapters[(f, name)] = a;
                }
                return a;
            }
        }

        // No C# exception may reach native code.
        static int Run(LuaCSFunction f, string name, IntPtr L)
        {
            current = name;
            try
            {
                return f(L);
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        // ---- C# objects as userdata ----

        internal static LuaState Get(Lua l)
        {
            LuaState s;
            lock (states) states.TryGetValue(l.MainThread, out s);
            if (s == null) throw new InvalidOperationException("no LuaState for this Lua state");
            return s;
        }

        // Pushes o as a userdata holding its id in the object table; the same object gives the same
        // userdata while that is alive (enums by value), so == holds.
        internal void PushObject(Lua l, object o)
        {
            bool cache = !(o is ValueType) || o is Enum;
            int id;
            if (cache && ids.TryGetValue(o, out id))
            {
                l.RawGetInteger(LuaRegistry.Index, refUbox);
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            id = ++nextId;
            objects[id] = o;
            IntPtr p = l.NewUserData(8);
            Marshal.WriteInt32(p, Magic);
            Marshal.WriteInt32(p, 4, id);
            l.RawGetInteger(LuaRegistry.Index, ClassOf(o));
            l.SetMetaTable(-2);
            if (!cache) return;
            ids[o] = id;
            l.RawGetInteger(LuaRegistry.Index, refUbox);
            l.PushCopy(-2);
            l.RawSetInteger(-2, id);
            l.Pop(1);
        }

        int ClassOf(object o)
        {
            int r;
            for (Type t = o.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                if (classes.TryGetValue(t, out r)) return r;
            }
            return o is System.Collections.IList ? listClass : ClassRef(typeof(object));
        }

        static bool TryGetId(Lua l, int pos, out int id)
        {
            id = 0;
            if (l.Type(pos) != LuaType.UserData || l.RawLen(pos) != 8) return false;
            IntPtr p = l.ToUserData(pos);
            if (Marshal.ReadInt32(p) != Magic) return false;
            id = Marshal.ReadInt32(p, 4);
            return true;
        }

        // The object of the userdata at pos, or null for any other value.
        internal object ObjectAt(Lua l, int pos)
        {
            int id;
            object o;
            return TryGetId(l, pos, out id) && objects.TryGetValue(id, out o) ? o : null;
        }

        // Replaces the object of the userdata at pos (a modified struct copy).
        internal void SetObject(Lua l, int pos, object o)
        {
            int id;
            if (TryGetId(l, pos, out id)) objects[id] = o;
        }

        static int Gc(IntPtr L)
        {
            Lua l = Lua.FromIntPtr(L);
            LuaState s;
            int id;
            object o;
            lock (states) states.TryGetValue(l.MainThread, out s);
            if (s == null || !TryGetId(l, 1, out id) || !s.objects.Remove(id, out o)) return 0;
            int other;
            if (s.ids.TryGetValue(o, out other) && other == id) s.ids.Remove(o);
            return 0;
        }

        static int ListItem(IntPtr L)
        {
            ToLua.CheckArgsCount(L, 2);
            System.Collections.IList list = (System.Collections.IList)ToLua.CheckObject(L, 1, typeof(System.Collections.IList));
            ToLua.PushAny(L, list[(int)LuaDLL.luaL_checknumber(L, 2)]);
            return 1;
        }

        static int ListCount(IntPtr L)
        {
            LuaDLL.lua_pushinteger(L, ((System.Collections.IList)ToLua.ToObject(L, 1)).Count);
            return 1;
        }

        // Enums compare by value, everything else by reference.
        class Same : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return x is Enum ? x.Equals(y) : ReferenceEquals(x, y); }
            public int GetHashCode(object o) { return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o); }
        }
    }
}
