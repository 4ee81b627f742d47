/*
 * Exposes the FarmCameraMove MonoBehaviour to Lua through ToLua. Register binds each Lua-visible
 * name to a static callback below. Each callback reads its arguments from the Lua stack, forwards
 * them to the component or to one of its fields, and pushes any result back. Instance callbacks
 * expect the component itself at stack index 1, so Lua calls them with colon syntax. getPosionUI
 * and the m_instance and camera_type accessors are static and read no component. Every callback
 * returns the number of values it pushed and turns a thrown C# exception into a Lua error.
 */
using System;
using LuaInterface;

/// <summary>
/// Keeps no state of its own; all state read or written here lives in a FarmCameraMove instance or
/// in that class's static fields.
/// </summary>
public class FarmCameraMoveWrap
{
	/// <summary>
	/// Builds the Lua class in one pass. BeginClass opens it with MonoBehaviour passed as the base
	/// type, the RegFunction and RegVar calls fill it, and EndClass closes it, so every
	/// registration has to stay between those two calls.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(FarmCameraMove), typeof(UnityEngine.MonoBehaviour), null);
		// Each Lua name points at the static callback of the same name below; renaming only one
		// side leaves Lua calling a name that no longer matches.
		L.RegFunction("AddTouchEvent", new LuaCSFunction(AddTouchEvent));
		L.RegFunction("DelTouchEvent", new LuaCSFunction(DelTouchEvent));
		L.RegFunction("GetIsClick", new LuaCSFunction(GetIsClick));
		L.RegFunction("setMoveSpeed", new LuaCSFunction(setMoveSpeed));
		L.RegFunction("setPinchNumber", new LuaCSFunction(setPinchNumber));
		L.RegFunction("getPosionUI", new LuaCSFunction(getPosionUI));
		L.RegFunction("setSynBuilding", new LuaCSFunction(setSynBuilding));
		L.RegFunction("MoveLenSwitch", new LuaCSFunction(MoveLenSwitch));
		L.RegFunction("setMyCameraPos", new LuaCSFunction(setMyCameraPos));
		L.RegFunction("resetMyCameraPos", new LuaCSFunction(resetMyCameraPos));
		L.RegFunction("resetInitCameraPos", new LuaCSFunction(resetInitCameraPos));
		L.RegFunction("MoveSmooth", new LuaCSFunction(MoveSmooth));
		L.RegFunction("setFollowMoveObj", new LuaCSFunction(setFollowMoveObj));
		L.RegFunction("getToCameraPosition", new LuaCSFunction(getToCameraPosition));
		L.RegFunction("getToScreenPosition", new LuaCSFunction(getToScreenPosition));
		L.RegFunction("sendInputEnd", new LuaCSFunction(sendInputEnd));
		// Binds Lua's == on these objects to op_Equality, so comparisons go through
		// UnityEngine.Object equality instead of Lua's own userdata comparison.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		// __tostring uses ToLua's shared converter, so printing the object in Lua shows its C#
		// string form.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so Lua reads and assigns the field with plain
		// obj.name syntax as if it were a table entry.
		L.RegVar("isActiveMouse", new LuaCSFunction(get_isActiveMouse), new LuaCSFunction(set_isActiveMouse));
		L.RegVar("selfmove_time", new LuaCSFunction(get_selfmove_time), new LuaCSFunction(set_selfmove_time));
		// m_instance and camera_type are static fields; their accessors below take no component
		// from the stack.
		L.RegVar("m_instance", new LuaCSFunction(get_m_instance), new LuaCSFunction(set_m_instance));
		L.RegVar("camera_type", new LuaCSFunction(get_camera_type), new LuaCSFunction(set_camera_type));
		L.RegVar("CurrentIsPcPlatform", new LuaCSFunction(get_CurrentIsPcPlatform), new LuaCSFunction(set_CurrentIsPcPlatform));
		L.RegVar("updateLevel", new LuaCSFunction(get_updateLevel), new LuaCSFunction(set_updateLevel));
		L.RegVar("RedEnvelope", new LuaCSFunction(get_RedEnvelope), new LuaCSFunction(set_RedEnvelope));
		L.RegVar("showWarnBox", new LuaCSFunction(get_showWarnBox), new LuaCSFunction(set_showWarnBox));
		L.RegVar("maps_camera", new LuaCSFunction(get_maps_camera), new LuaCSFunction(set_maps_camera));
		L.RegVar("is_guide_lockCamera", new LuaCSFunction(get_is_guide_lockCamera), new LuaCSFunction(set_is_guide_lockCamera));
		L.RegVar("middleScale", new LuaCSFunction(get_middleScale), new LuaCSFunction(set_middleScale));
		L.RegVar("isMouseDown", new LuaCSFunction(get_isMouseDown), new LuaCSFunction(set_isMouseDown));
		L.RegVar("isSwipe", new LuaCSFunction(get_isSwipe), new LuaCSFunction(set_isSwipe));
		L.RegVar("isSwipeAni", new LuaCSFunction(get_isSwipeAni), new LuaCSFunction(set_isSwipeAni));
		L.RegVar("isPinch", new LuaCSFunction(get_isPinch), new LuaCSFunction(set_isPinch));
		L.RegVar("isPinchAni", new LuaCSFunction(get_isPinchAni), new LuaCSFunction(set_isPinchAni));
		L.RegVar("scale_min_z", new LuaCSFunction(get_scale_min_z), new LuaCSFunction(set_scale_min_z));
		L.RegVar("scale_max_z", new LuaCSFunction(get_scale_max_z), new LuaCSFunction(set_scale_max_z));
		L.RegVar("scale_number", new LuaCSFunction(get_scale_number), new LuaCSFunction(set_scale_number));
		L.RegVar("OnUIMoveType", new LuaCSFunction(get_OnUIMoveType), new LuaCSFunction(set_OnUIMoveType));
		L.RegVar("upperDistance", new LuaCSFunction(get_upperDistance), new LuaCSFunction(set_upperDistance));
		L.RegVar("rect_margin_list", new LuaCSFunction(get_rect_margin_list), new LuaCSFunction(set_rect_margin_list));
		L.RegVar("mMoving", new LuaCSFunction(get_mMoving), new LuaCSFunction(set_mMoving));
		L.RegVar("move_timenumber", new LuaCSFunction(get_move_timenumber), new LuaCSFunction(set_move_timenumber));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a function pointer under
	/// ahead-of-time compilation; every callback in the class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddTouchEvent(IntPtr L)
	{
		try
		{
			// A count of 1 means self only, so Lua must call obj:AddTouchEvent(); any extra
			// argument fails this check with a Lua error.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error when index 1 does not hold a FarmCameraMove, so the
			// method is never reached with the wrong type.
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			obj.AddTouchEvent();
			// The return value is the number of results pushed; AddTouchEvent is void, so nothing
			// is pushed.
			return 0;
		}
		catch (Exception e)
		{
			// Turns the exception into a Lua error so it is reported to the Lua caller and does
			// not unwind through the native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DelTouchEvent(IntPtr L)
	{
		try
		{
			// Same shape as AddTouchEvent: one self slot and no result; Lua has to call the two in
			// matching pairs itself, since nothing here tracks whether events were added.
			ToLua.CheckArgsCount(L, 1);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			obj.DelTouchEvent();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			// The bool is pushed as a Lua boolean and the 1 returned below tells Lua that one
			// result sits on the stack.
			bool o = obj.GetIsClick();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setMoveSpeed(IntPtr L)
	{
		try
		{
			// Two slots: self at index 1 and a string at index 2. The string is passed through
			// unparsed, so any format handling happens inside setMoveSpeed.
			ToLua.CheckArgsCount(L, 2);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.setMoveSpeed(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setPinchNumber(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			// Like setMoveSpeed, the value travels as a string and is passed through unparsed.
			string arg0 = ToLua.CheckString(L, 2);
			obj.setPinchNumber(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getPosionUI(IntPtr L)
	{
		try
		{
			// Static, so there is only one slot and no self: Lua calls
			// FarmCameraMove.getPosionUI(v) with a dot. A colon call would put the component at
			// index 1 and give a count of 2, failing this check.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 o = FarmCameraMove.getPosionUI(arg0);
			// Pushes the resulting Vector3 as one Lua value; the method returns 1 to match.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setSynBuilding(IntPtr L)
	{
		try
		{
			// Self is the only argument; setSynBuilding takes no parameters.
			ToLua.CheckArgsCount(L, 1);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			obj.setSynBuilding();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveLenSwitch(IntPtr L)
	{
		try
		{
			// The overload is chosen by stack size alone. obj:MoveLenSwitch(v) gives 2 slots and
			// the one-argument form; obj:MoveLenSwitch(v, true) gives 3 slots and the form with
			// the flag.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				obj.MoveLenSwitch(arg0);
				return 0;
			}
			else if (count == 3)
			{
				FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				// The flag must be a Lua boolean; a number or string here raises a Lua error
				// instead of being coerced.
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.MoveLenSwitch(arg0, arg1);
				return 0;
			}
			else
			{
				// Any other count, for example a call that omits the vector, raises a Lua error
				// naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FarmCameraMove.MoveLenSwitch");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setMyCameraPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			// Called only with self; the component supplies whatever position it stores.
			obj.setMyCameraPos();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int resetMyCameraPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			// Self only; takes no arguments.
			obj.resetMyCameraPos();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int resetInitCameraPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			// Self only, the same as resetMyCameraPos.
			obj.resetInitCameraPos();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveSmooth(IntPtr L)
	{
		try
		{
			// Four slots select the overload without the trailing number, five select the one with
			// it. For example, obj:MoveSmooth(pos, 0.5, cb) gives 4 slots, and obj:MoveSmooth(pos,
			// 0.5, cb, 2) gives 5.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				// Lua numbers arrive as doubles; the cast to float keeps about seven significant
				// digits, so 0.1 becomes the nearest float value.
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				// Wraps the Lua function at index 4 as a LuaFunction object that C# can invoke; a
				// non-function in that slot raises a Lua error before MoveSmooth runs.
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				obj.MoveSmooth(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				LuaFunction arg2 = ToLua.CheckLuaFunction(L, 4);
				// The optional fifth number is narrowed to float in the same way as the one at
				// index 3.
				float arg3 = (float)LuaDLL.luaL_checknumber(L, 5);
				obj.MoveSmooth(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Counts other than 4 or 5, such as a call without the callback, end here with a
				// Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: FarmCameraMove.MoveSmooth");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setFollowMoveObj(IntPtr L)
	{
		try
		{
			// Exactly four slots: self, the Transform, a number and a boolean. Each slot is
			// type-checked in order, and the call to setFollowMoveObj happens only after all of
			// them pass.
			ToLua.CheckArgsCount(L, 4);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.setFollowMoveObj(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getToCameraPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// Returns one Vector3 computed by the component from the given vector.
			UnityEngine.Vector3 o = obj.getToCameraPosition(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getToScreenPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			// Unlike getToCameraPosition, the result is a Vector2, so Lua receives a two-component
			// vector.
			UnityEngine.Vector2 o = obj.getToScreenPosition(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sendInputEnd(IntPtr L)
	{
		try
		{
			// Self plus one string, passed through as-is like the setters that take strings.
			ToLua.CheckArgsCount(L, 2);
			FarmCameraMove obj = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.sendInputEnd(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Exactly two operands: Lua passes both sides of the == comparison.
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check; an operand that is not a UnityEngine.Object makes the
			// cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's == overload, which also treats a destroyed object as equal
			// to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isActiveMouse(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it, along with the nil-index
		// message, to toluaL_exception.
		object o = null;

		try
		{
			// ToObject does no type check. If index 1 is nil, obj is null and reading the field
			// throws a NullReferenceException, which reaches the catch with o still null.
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.isActiveMouse;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The fixed message describes the nil-self case, matching the error Lua gives when a
			// nil value is indexed.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isActiveMouse on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_selfmove_time(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float ret = obj.selfmove_time;
			// The float widens to a Lua double without loss.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index selfmove_time on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_instance(IntPtr L)
	{
		try
		{
			// Static getter: nothing is read from the stack, and a null m_instance is pushed as
			// whatever ToLua's Push produces for null.
			ToLua.Push(L, FarmCameraMove.m_instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera_type(IntPtr L)
	{
		try
		{
			// camera_type is a FarmCameraType enum value and is pushed through ToLua's general
			// Push rather than as a plain number.
			ToLua.Push(L, FarmCameraMove.camera_type);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentIsPcPlatform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			// Reads the same way as the other instance bool getters; the value comes from the
			// component and is not recomputed here.
			bool ret = obj.CurrentIsPcPlatform;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurrentIsPcPlatform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_updateLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.updateLevel;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RedEnvelope(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.RedEnvelope;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RedEnvelope on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showWarnBox(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.showWarnBox;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showWarnBox on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maps_camera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			UnityEngine.Camera ret = obj.maps_camera;
			// PushSealed pushes the Camera using its declared type; the result is one Lua value.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maps_camera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_is_guide_lockCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.is_guide_lockCamera;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index is_guide_lockCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_middleScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			// middleScale is a float, so it goes out through lua_pushnumber like the other float
			// fields.
			float ret = obj.middleScale;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index middleScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isMouseDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.isMouseDown;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isMouseDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSwipe(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			// isSwipe, isSwipeAni, isPinch and isPinchAni are each exposed separately, and Lua
			// reads each one on its own.
			bool ret = obj.isSwipe;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isSwipe on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSwipeAni(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.isSwipeAni;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isSwipeAni on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPinch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.isPinch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPinch on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPinchAni(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.isPinchAni;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPinchAni on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scale_min_z(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float ret = obj.scale_min_z;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale_min_z on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scale_max_z(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			// Returns the stored value unchanged; no clamping against scale_min_z happens on the
			// way out.
			float ret = obj.scale_max_z;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale_max_z on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_scale_number(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float ret = obj.scale_number;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale_number on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnUIMoveType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			int ret = obj.OnUIMoveType;
			// OnUIMoveType is an int and is pushed with lua_pushinteger, so Lua sees an integer
			// value.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUIMoveType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_upperDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float ret = obj.upperDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index upperDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rect_margin_list(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			System.Collections.Generic.List<UnityEngine.Transform> ret = obj.rect_margin_list;
			// Pushes the List<Transform> held in the field as a single Lua value.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rect_margin_list on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mMoving(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool ret = obj.mMoving;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMoving on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_move_timenumber(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float ret = obj.move_timenumber;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index move_timenumber on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isActiveMouse(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			// A non-boolean at index 2 raises a Lua error before the assignment, so the field
			// keeps its old value.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isActiveMouse = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isActiveMouse on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_selfmove_time(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			// The Lua double is narrowed to float before it is stored.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.selfmove_time = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index selfmove_time on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_instance(IntPtr L)
	{
		try
		{
			// The value is read from index 2 and index 1 is not used; Lua places the assigned
			// value in the second slot for static variables too.
			FarmCameraMove arg0 = (FarmCameraMove)ToLua.CheckObject<FarmCameraMove>(L, 2);
			FarmCameraMove.m_instance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_camera_type(IntPtr L)
	{
		try
		{
			// Index 2 must hold a FarmCameraType; any other type raises a Lua error and
			// camera_type stays as it was.
			FarmCameraType arg0 = (FarmCameraType)ToLua.CheckObject(L, 2, typeof(FarmCameraType));
			FarmCameraMove.camera_type = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurrentIsPcPlatform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Lua can overwrite the platform flag freely; this setter stores whatever boolean it
			// is given.
			obj.CurrentIsPcPlatform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CurrentIsPcPlatform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_updateLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.updateLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index updateLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RedEnvelope(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.RedEnvelope = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index RedEnvelope on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showWarnBox(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.showWarnBox = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showWarnBox on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maps_camera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			// The new camera is type-checked as UnityEngine.Camera before it replaces maps_camera.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.maps_camera = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maps_camera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_is_guide_lockCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Stored as given; any effect it has on camera input depends on how the component
			// reads the field.
			obj.is_guide_lockCamera = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index is_guide_lockCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_middleScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Stored after the double-to-float cast, with no range check.
			obj.middleScale = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index middleScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isMouseDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Lua can write isMouseDown directly, so it can overwrite a flag the component may
			// also set while handling input.
			obj.isMouseDown = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isMouseDown on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSwipe(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isSwipe = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isSwipe on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSwipeAni(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isSwipeAni = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isSwipeAni on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isPinch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isPinch = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPinch on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isPinchAni(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isPinchAni = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPinchAni on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scale_min_z(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Assigned independently of scale_max_z; nothing here keeps the minimum below the
			// maximum, so Lua must set the pair consistently.
			obj.scale_min_z = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale_min_z on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scale_max_z(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Same as scale_min_z: stored after the float cast, with no ordering check against the
			// other bound.
			obj.scale_max_z = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale_max_z on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_scale_number(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Stored without any check against scale_min_z or scale_max_z.
			obj.scale_number = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale_number on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OnUIMoveType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			// luaL_checknumber returns a double and the cast truncates toward zero, so 2.9 becomes
			// 2 and -1.5 becomes -1. Values outside int range give an unspecified result in C#'s
			// default unchecked context.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.OnUIMoveType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OnUIMoveType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_upperDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// Stored as a float after narrowing; a negative value is not rejected here.
			obj.upperDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index upperDistance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rect_margin_list(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			// Index 2 must hold a List<Transform>; any other type raises a Lua error and the field
			// keeps its previous list.
			System.Collections.Generic.List<UnityEngine.Transform> arg0 = (System.Collections.Generic.List<UnityEngine.Transform>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Transform>));
			obj.rect_margin_list = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rect_margin_list on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mMoving(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			// Lets Lua set the moving flag directly, independently of any movement started through
			// MoveSmooth.
			obj.mMoving = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mMoving on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_move_timenumber(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			FarmCameraMove obj = (FarmCameraMove)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			// The last exposed field: narrowed to float and stored with no validation, like the
			// other numeric setters.
			obj.move_timenumber = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index move_timenumber on a nil value");
		}
	}
}
