/// <summary>
/// Exposes FairyGUI.TweenValue to Lua through the tolua binding layer: Register declares the class
/// to a LuaState, then maps Lua names to the static callbacks below and maps the fields x, y, z, w,
/// d, vec2, vec3, vec4 and color to getter and setter pairs. Each callback receives the raw Lua
/// state pointer, reads its receiver from stack slot 1 and its arguments from later slots, pushes
/// any result and returns how many values it pushed. Integer-keyed access from Lua goes through
/// get_Item and set_Item, while the "this" property binds a second, identical pair of indexer
/// callbacks. Every callback catches managed exceptions and turns them into Lua errors.
/// </summary>
public class FairyGUI_TweenValueWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass has to come before every registration and EndClass has to close them;
		// everything registered between the two lands on the TweenValue class table.
		L.BeginClass(typeof(FairyGUI.TweenValue), typeof(System.Object), null);
		// The dot-prefixed names hook integer indexing, so value[1] in Lua reaches get_Item and
		// value[1] = 0.5 reaches set_Item; the plain names expose the same callbacks for explicit
		// calls.
		L.RegFunction(".geti", get_Item);
		L.RegFunction("get_Item", get_Item);
		L.RegFunction(".seti", set_Item);
		L.RegFunction("set_Item", set_Item);
		L.RegFunction("SetZero", SetZero);
		L.RegFunction("New", _CreateFairyGUI_TweenValue);
		// Registered with a getter only, so reading value.this binds the indexer pair, and there
		// is no setter for assigning to this.
		L.RegVar("this", _this, null);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each field gets both a getter and a setter, so all nine can be read and written from
		// Lua.
		L.RegVar("x", get_x, set_x);
		L.RegVar("y", get_y, set_y);
		L.RegVar("z", get_z, set_z);
		L.RegVar("w", get_w, set_w);
		L.RegVar("d", get_d, set_d);
		L.RegVar("vec2", get_vec2, set_vec2);
		L.RegVar("vec3", get_vec3, set_vec3);
		L.RegVar("vec4", get_vec4, set_vec4);
		L.RegVar("color", get_color, set_color);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFairyGUI_TweenValue(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the zero-argument form is accepted; any argument, even nil, makes the stack
			// count nonzero and falls through to the error branch.
			if (count == 0)
			{
				FairyGUI.TweenValue obj = new FairyGUI.TweenValue();
				// The new instance goes to Lua, and returning 1 tells Lua that one result sits on
				// the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: FairyGUI.TweenValue.New");
			}
		}
		catch (System.Exception e)
		{
			// Converts any managed exception into a Lua error, so it surfaces in the calling
			// script as an error.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _get_this(System.IntPtr L)
	{
		try
		{
			// Exactly two stack values are required: the TweenValue receiver and the index.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)LuaInterface.ToLua.CheckObject<FairyGUI.TweenValue>(L, 1);
			// luaL_checknumber yields a double and the cast truncates toward zero, so an index of
			// 2.9 reads element 2; any exception the indexer throws for a bad index reaches the
			// catch block.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float o = obj[arg0];
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _set_this(System.IntPtr L)
	{
		try
		{
			// Three values are required: the receiver, the index and the new component value.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)LuaInterface.ToLua.CheckObject<FairyGUI.TweenValue>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The Lua number is narrowed to float before it is stored, so precision beyond float
			// is lost.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj[arg0] = arg1;
			// Returns zero because an assignment gives Lua no result.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _this(System.IntPtr L)
	{
		try
		{
			// Copies the receiver to the top of the stack so tolua_bindthis can pair it with the
			// indexer callbacks; returning 1 hands that top value back to Lua.
			LuaInterface.LuaDLL.lua_pushvalue(L, 1);
			LuaInterface.LuaDLL.tolua_bindthis(L, _get_this, _set_this);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Item(System.IntPtr L)
	{
		try
		{
			// Same body as _get_this; plain integer indexing registered under .geti takes this
			// path.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)LuaInterface.ToLua.CheckObject<FairyGUI.TweenValue>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float o = obj[arg0];
			LuaInterface.LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Item(System.IntPtr L)
	{
		try
		{
			// Same body as _set_this, reached through .seti; the index is truncated and the value
			// narrowed to float the same way.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)LuaInterface.ToLua.CheckObject<FairyGUI.TweenValue>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj[arg0] = arg1;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetZero(System.IntPtr L)
	{
		try
		{
			// Takes only the receiver and pushes nothing back.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)LuaInterface.ToLua.CheckObject<FairyGUI.TweenValue>(L, 1);
			obj.SetZero();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_x(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass the possibly null receiver to
		// toluaL_exception along with the nil-index message.
		object o = null;

		try
		{
			// ToObject does no type check, unlike CheckObject in the methods above; a nil or
			// wrongly typed receiver fails at the cast or the field read and is reported through
			// the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			float ret = obj.x;
			// Widening the float to a Lua number is exact, so the value read back matches what is
			// stored.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			float ret = obj.y;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_z(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			float ret = obj.z;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index z on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_w(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			float ret = obj.w;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index w on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_d(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			// d is already a double, so unlike x through w it passes between C# and Lua without
			// any narrowing in either direction.
			double ret = obj.d;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index d on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_vec2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			UnityEngine.Vector2 ret = obj.vec2;
			// Vector2 is a struct, so ret is a copy; editing the returned vector in Lua leaves
			// this field unchanged, and changes must be assigned back through vec2.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vec2 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_vec3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			UnityEngine.Vector3 ret = obj.vec3;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vec3 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_vec4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			UnityEngine.Vector4 ret = obj.vec4;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vec4 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			UnityEngine.Color ret = obj.color;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_x(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			// The Lua number is narrowed to float, so a value like 0.1 is stored as the nearest
			// float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.x = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index x on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_y(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.y = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index y on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_z(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.z = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index z on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_w(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.w = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index w on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_d(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			// No precision is lost here, unlike the float setters.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.d = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index d on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_vec2(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			// ToVector2 reads the Lua-side vector at slot 2 into a Unity struct, which is then
			// copied into the field.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.vec2 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vec2 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_vec3(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			UnityEngine.Vector3 arg0 = LuaInterface.ToLua.ToVector3(L, 2);
			obj.vec3 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vec3 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_vec4(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			UnityEngine.Vector4 arg0 = LuaInterface.ToLua.ToVector4(L, 2);
			obj.vec4 = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vec4 on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_color(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			FairyGUI.TweenValue obj = (FairyGUI.TweenValue)o;
			// ToColor converts the Lua value at slot 2 into a Unity Color, which is copied into
			// the field just as the vector setters do.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.color = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}
}
