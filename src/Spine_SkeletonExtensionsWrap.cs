/*
 * Exposes static Spine skeleton helpers to Lua as a library named SkeletonExtensions, using the
 * tolua binding. Register must run against a LuaState before Lua code can call these names, and it
 * binds each wrapper under its Lua name. Each wrapper checks how many arguments it received and
 * converts Lua stack values to the expected Spine types. It then forwards them to
 * Spine.SkeletonExtensions and pushes a boolean result where there is one. Exceptions from the
 * checks or from the Spine call are caught and handed to toluaL_exception instead of propagating
 * out of the callback.
 */
using System;
using LuaInterface;

public class Spine_SkeletonExtensionsWrap
{
	public static void Register(LuaState L)
	{
		// The RegFunction calls sit between BeginStaticLibs and EndStaticLibs, so each Lua name is
		// bound inside the SkeletonExtensions library that these two calls open and close.
		L.BeginStaticLibs("SkeletonExtensions");
		L.RegFunction("IsWeighted", new LuaCSFunction(IsWeighted));
		L.RegFunction("IsRenderable", new LuaCSFunction(IsRenderable));
		L.RegFunction("InheritsRotation", new LuaCSFunction(InheritsRotation));
		L.RegFunction("InheritsScale", new LuaCSFunction(InheritsScale));
		L.RegFunction("SetDrawOrderToSetupPose", new LuaCSFunction(SetDrawOrderToSetupPose));
		L.RegFunction("SetSlotAttachmentsToSetupPose", new LuaCSFunction(SetSlotAttachmentsToSetupPose));
		L.RegFunction("SetColorToSetupPose", new LuaCSFunction(SetColorToSetupPose));
		L.RegFunction("SetAttachmentToSetupPose", new LuaCSFunction(SetAttachmentToSetupPose));
		L.RegFunction("SetSlotAttachmentToSetupPose", new LuaCSFunction(SetSlotAttachmentToSetupPose));
		L.RegFunction("SetKeyedItemsToSetupPose", new LuaCSFunction(SetKeyedItemsToSetupPose));
		L.RegFunction("AllowImmediateQueue", new LuaCSFunction(AllowImmediateQueue));
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets this static method be invoked as a native callback from Lua on
	/// ahead-of-time compiled platforms such as IL2CPP; each wrapper below carries it for the same
	/// reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsWeighted(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted; any other count throws and ends up in the catch
			// block below.
			ToLua.CheckArgsCount(L, 1);
			Spine.VertexAttachment vertexAttachment = (Spine.VertexAttachment)ToLua.CheckObject<Spine.VertexAttachment>(L, 1);
			bool r = Spine.SkeletonExtensions.IsWeighted(vertexAttachment);
			LuaDLL.lua_pushboolean(L, r);
			// Returning 1 tells Lua that one value, the boolean just pushed, is the result.
			return 1;
		}
		catch(Exception e)
		{
			// The exception is passed to tolua to be reported as a Lua error, and the count it
			// returns is handed straight back to Lua.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsRenderable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Attachment attachment = (Spine.Attachment)ToLua.CheckObject<Spine.Attachment>(L, 1);
			bool r = Spine.SkeletonExtensions.IsRenderable(attachment);
			LuaDLL.lua_pushboolean(L, r);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int InheritsRotation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Unlike the class-typed wrappers, this uses the non-generic CheckObject with an
			// explicit Type and casts the returned object to TransformMode.
			Spine.TransformMode mode = (Spine.TransformMode)ToLua.CheckObject(L, 1, typeof(Spine.TransformMode));
			bool r = Spine.SkeletonExtensions.InheritsRotation(mode);
			LuaDLL.lua_pushboolean(L, r);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int InheritsScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The mode argument is read the same way as in InheritsRotation.
			Spine.TransformMode mode = (Spine.TransformMode)ToLua.CheckObject(L, 1, typeof(Spine.TransformMode));
			bool r = Spine.SkeletonExtensions.InheritsScale(mode);
			LuaDLL.lua_pushboolean(L, r);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetDrawOrderToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton skeleton = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			Spine.SkeletonExtensions.SetDrawOrderToSetupPose(skeleton);
			// Returns 0 because the Spine call produces nothing to push back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSlotAttachmentsToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton skeleton = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			Spine.SkeletonExtensions.SetSlotAttachmentsToSetupPose(skeleton);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetColorToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Slot slot = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 1);
			Spine.SkeletonExtensions.SetColorToSetupPose(slot);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetAttachmentToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Slot slot = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 1);
			Spine.SkeletonExtensions.SetAttachmentToSetupPose(slot);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSlotAttachmentToSetupPose(IntPtr L)
	{
		try
		{
			// Two arguments are required: the skeleton, then a numeric slot index.
			ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton skeleton = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			// luaL_checknumber yields a double, and the cast to Int32 truncates toward zero, so a
			// Lua value of 2.9 becomes slot index 2.
			System.Int32 slotIndex = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			Spine.SkeletonExtensions.SetSlotAttachmentToSetupPose(skeleton, slotIndex);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetKeyedItemsToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Stack order follows the Spine method's parameters: the animation is argument 1 and
			// the skeleton argument 2, so swapping them in Lua fails the type checks.
			Spine.Animation animation = (Spine.Animation)ToLua.CheckObject<Spine.Animation>(L, 1);
			Spine.Skeleton skeleton = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 2);
			Spine.SkeletonExtensions.SetKeyedItemsToSetupPose(animation, skeleton);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AllowImmediateQueue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The single argument must be a TrackEntry; nothing is pushed back, so the Lua call
			// has no result.
			Spine.TrackEntry trackEntry = (Spine.TrackEntry)ToLua.CheckObject<Spine.TrackEntry>(L, 1);
			Spine.SkeletonExtensions.AllowImmediateQueue(trackEntry);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

}
