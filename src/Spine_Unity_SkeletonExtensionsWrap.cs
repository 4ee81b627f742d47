/*
 * Exposes static helpers of Spine.Unity.SkeletonExtensions to Lua scripts through the tolua
 * binding layer. Register must be called with a Lua state before scripts can use them: it creates
 * a static library table named "SkeletonExtensions" and binds each Lua-visible name to one
 * callback here. Each callback reads its arguments from the Lua stack, converts them to C# values,
 * calls the matching extension method, pushes any result back, and returns the number of values it
 * pushed. Where the extension method has overloads, the callback picks one by argument count and
 * type checks tried in a fixed order. Calls that match no branch, and any C# exception, become Lua
 * errors.
 */
using System;
using LuaInterface;

public class Spine_Unity_SkeletonExtensionsWrap
{
	/// <summary>
	/// Binds every callback under the name Lua code uses. The RegFunction calls must sit between
	/// BeginStaticLibs and EndStaticLibs so they land in the "SkeletonExtensions" table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("SkeletonExtensions");
		L.RegFunction("GetColor", GetColor);
		L.RegFunction("GetColorTintBlack", GetColorTintBlack);
		L.RegFunction("SetColor", SetColor);
		L.RegFunction("SetLocalScale", SetLocalScale);
		L.RegFunction("GetMatrix4x4", GetMatrix4x4);
		L.RegFunction("SetLocalPosition", SetLocalPosition);
		L.RegFunction("GetLocalPosition", GetLocalPosition);
		L.RegFunction("GetSkeletonSpacePosition", GetSkeletonSpacePosition);
		L.RegFunction("GetWorldPosition", GetWorldPosition);
		L.RegFunction("GetQuaternion", GetQuaternion);
		L.RegFunction("GetLocalQuaternion", GetLocalQuaternion);
		L.RegFunction("GetLocalScale", GetLocalScale);
		L.RegFunction("GetWorldToLocalMatrix", GetWorldToLocalMatrix);
		L.RegFunction("WorldToLocal", WorldToLocal);
		L.RegFunction("SetPositionSkeletonSpace", SetPositionSkeletonSpace);
		L.RegFunction("GetMaterial", GetMaterial);
		L.RegFunction("GetLocalVertices", GetLocalVertices);
		L.RegFunction("GetWorldVertices", GetWorldVertices);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks this static method as a LuaCSFunction that is handed to native Lua code
	/// as a callback, which ahead-of-time compiled platforms need. Every callback below carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColor(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments the Lua caller passed, which selects the
			// overload.
			int count = LuaDLL.lua_gettop(L);

			// The one-argument overloads are tried in the order Skeleton, RegionAttachment,
			// MeshAttachment, Slot, and the first type that matches wins. For example,
			// GetColor(slot) fails the first three checks and reaches the Slot branch. ToObject is
			// used without further checking because TypeChecker has already confirmed the type.
			if (count == 1 && TypeChecker.CheckTypes<Spine.Skeleton>(L, 1))
			{
				Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.ToObject(L, 1);
				UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColor(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<Spine.RegionAttachment>(L, 1))
			{
				Spine.RegionAttachment arg0 = (Spine.RegionAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColor(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<Spine.MeshAttachment>(L, 1))
			{
				Spine.MeshAttachment arg0 = (Spine.MeshAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColor(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<Spine.Slot>(L, 1))
			{
				Spine.Slot arg0 = (Spine.Slot)ToLua.ToObject(L, 1);
				UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColor(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Reached when the caller passes other than one argument, or one that is none of
				// the four types, such as a plain number. It raises a Lua error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.GetColor");
			}
		}
		catch (Exception e)
		{
			// Any exception from argument conversion or from the extension method is turned into a
			// Lua error, so it does not escape into native code.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetColorTintBlack(IntPtr L)
	{
		try
		{
			// Only one overload exists, so no dispatch is needed. CheckArgsCount demands exactly
			// one argument, and CheckObject both checks the type and converts it in one step.
			ToLua.CheckArgsCount(L, 1);
			Spine.Slot arg0 = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 1);
			UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColorTintBlack(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetColor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// There are eight branches: Skeleton, Slot, RegionAttachment and MeshAttachment as the
			// target, each paired with Color and then Color32. Because Color is tried first for
			// each target, a value that would pass both checks goes to the Color overload. Color
			// is read with ToColor, while Color32 goes through StackTraits.
			if (count == 2 && TypeChecker.CheckTypes<Spine.Skeleton, UnityEngine.Color>(L, 1))
			{
				Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				// Returns 0 because the setter pushes nothing back to Lua.
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.Skeleton, UnityEngine.Color32>(L, 1))
			{
				Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.ToObject(L, 1);
				UnityEngine.Color32 arg1 = StackTraits<UnityEngine.Color32>.To(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.Slot, UnityEngine.Color>(L, 1))
			{
				Spine.Slot arg0 = (Spine.Slot)ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.Slot, UnityEngine.Color32>(L, 1))
			{
				Spine.Slot arg0 = (Spine.Slot)ToLua.ToObject(L, 1);
				UnityEngine.Color32 arg1 = StackTraits<UnityEngine.Color32>.To(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.RegionAttachment, UnityEngine.Color>(L, 1))
			{
				Spine.RegionAttachment arg0 = (Spine.RegionAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.RegionAttachment, UnityEngine.Color32>(L, 1))
			{
				Spine.RegionAttachment arg0 = (Spine.RegionAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color32 arg1 = StackTraits<UnityEngine.Color32>.To(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.MeshAttachment, UnityEngine.Color>(L, 1))
			{
				Spine.MeshAttachment arg0 = (Spine.MeshAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.MeshAttachment, UnityEngine.Color32>(L, 1))
			{
				Spine.MeshAttachment arg0 = (Spine.MeshAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color32 arg1 = StackTraits<UnityEngine.Color32>.To(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.SetColor");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLocalScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			// The scale is read with ToVector2. Only the argument count and the skeleton's type
			// are checked beforehand.
			UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
			Spine.Unity.SkeletonExtensions.SetLocalScale(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMatrix4x4(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Matrix4x4 o = Spine.Unity.SkeletonExtensions.GetMatrix4x4(arg0);
			// Matrix4x4 is pushed with PushValue, whereas the other results here use a Push
			// overload.
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLocalPosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen only by the type of argument 2, with Vector2 tried before
			// Vector3. The bone in argument 1 is then validated by CheckObject inside each branch.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector2>(L, 2))
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				Spine.Unity.SkeletonExtensions.SetLocalPosition(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 2);
				Spine.Unity.SkeletonExtensions.SetLocalPosition(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.SetLocalPosition");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLocalPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.GetLocalPosition(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSkeletonSpacePosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by count alone. With two arguments, the second is read by
			// ToVector2 without an earlier TypeChecker test, and the result is the bone's position
			// in skeleton space.
			if (count == 1)
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.GetSkeletonSpacePosition(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.GetSkeletonSpacePosition(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.GetSkeletonSpacePosition");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetWorldPosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Two arguments always mean the (Bone, Transform) overload, checked by CheckObject.
			// Three arguments are tried in the order (Bone, Transform, float), then
			// (PointAttachment, Slot, Transform), then (PointAttachment, Bone, Transform). For
			// example, (point, slot, transform) fails the first check at argument 1 and matches
			// the second branch.
			if (count == 2)
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				UnityEngine.Vector3 o = Spine.Unity.SkeletonExtensions.GetWorldPosition(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Spine.Bone, UnityEngine.Transform, System.Single>(L, 1))
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.ToObject(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.ToObject(L, 2);
				// lua_tonumber yields a double, which is narrowed to float to match the overload's
				// parameter.
				float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
				UnityEngine.Vector3 o = Spine.Unity.SkeletonExtensions.GetWorldPosition(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Spine.PointAttachment, Spine.Slot, UnityEngine.Transform>(L, 1))
			{
				Spine.PointAttachment arg0 = (Spine.PointAttachment)ToLua.ToObject(L, 1);
				Spine.Slot arg1 = (Spine.Slot)ToLua.ToObject(L, 2);
				UnityEngine.Transform arg2 = (UnityEngine.Transform)ToLua.ToObject(L, 3);
				UnityEngine.Vector3 o = Spine.Unity.SkeletonExtensions.GetWorldPosition(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Spine.PointAttachment, Spine.Bone, UnityEngine.Transform>(L, 1))
			{
				Spine.PointAttachment arg0 = (Spine.PointAttachment)ToLua.ToObject(L, 1);
				Spine.Bone arg1 = (Spine.Bone)ToLua.ToObject(L, 2);
				UnityEngine.Transform arg2 = (UnityEngine.Transform)ToLua.ToObject(L, 3);
				UnityEngine.Vector3 o = Spine.Unity.SkeletonExtensions.GetWorldPosition(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.GetWorldPosition");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetQuaternion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Quaternion o = Spine.Unity.SkeletonExtensions.GetQuaternion(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLocalQuaternion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Quaternion o = Spine.Unity.SkeletonExtensions.GetLocalQuaternion(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLocalScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.GetLocalScale(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetWorldToLocalMatrix(IntPtr L)
	{
		try
		{
			// Exactly five arguments are required, though only the first, the bone, is read. The
			// four out values are pushed in the order arg1, arg2, arg3, arg4, so Lua receives four
			// numbers as multiple return values.
			ToLua.CheckArgsCount(L, 5);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			float arg1;
			float arg2;
			float arg3;
			float arg4;
			// The four locals are filled only by this call through out, so they need no initial
			// value.
			Spine.Unity.SkeletonExtensions.GetWorldToLocalMatrix(arg0, out arg1, out arg2, out arg3, out arg4);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			LuaDLL.lua_pushnumber(L, arg3);
			LuaDLL.lua_pushnumber(L, arg4);
			return 4;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int WorldToLocal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.WorldToLocal(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPositionSkeletonSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
			// The Vector2 returned by SetPositionSkeletonSpace is pushed back, so this setter
			// gives Lua one result.
			UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.SetPositionSkeletonSpace(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMaterial(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The parameter is the base Attachment type, so any attachment that passes CheckObject
			// is accepted. The resulting Material is pushed to Lua.
			Spine.Attachment arg0 = (Spine.Attachment)ToLua.CheckObject<Spine.Attachment>(L, 1);
			UnityEngine.Material o = Spine.Unity.SkeletonExtensions.GetMaterial(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLocalVertices(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Spine.VertexAttachment arg0 = (Spine.VertexAttachment)ToLua.CheckObject<Spine.VertexAttachment>(L, 1);
			Spine.Slot arg1 = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 2);
			// Argument 3 must be a Lua value that CheckStructArray can read as a Vector2 array. It
			// is passed to the extension method along with the attachment and slot, and the array
			// the method returns is the one pushed back.
			UnityEngine.Vector2[] arg2 = ToLua.CheckStructArray<UnityEngine.Vector2>(L, 3);
			UnityEngine.Vector2[] o = Spine.Unity.SkeletonExtensions.GetLocalVertices(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetWorldVertices(IntPtr L)
	{
		try
		{
			// Has the same three-argument shape and checks as GetLocalVertices, but calls the
			// world-space variant.
			ToLua.CheckArgsCount(L, 3);
			Spine.VertexAttachment arg0 = (Spine.VertexAttachment)ToLua.CheckObject<Spine.VertexAttachment>(L, 1);
			Spine.Slot arg1 = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 2);
			UnityEngine.Vector2[] arg2 = ToLua.CheckStructArray<UnityEngine.Vector2>(L, 3);
			UnityEngine.Vector2[] o = Spine.Unity.SkeletonExtensions.GetWorldVertices(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
