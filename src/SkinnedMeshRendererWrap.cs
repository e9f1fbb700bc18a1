/*
 * Binds UnityEngine.SkinnedMeshRenderer to Lua. Regist pairs script-visible names with native
 * callbacks, with methods in one table and property getter and setter pairs in another, and
 * registers them with Renderer as the base type. Each callback fetches the shared Lua.Inst and
 * reads the receiver from stack slot 1 and any further arguments from slot 2 upward. It converts
 * Lua values to Unity types and returns how many values it pushed: one for getters and queries,
 * none for setters and void methods.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using LuaLib = NLua.LuaLib;

public class SkinnedMeshRendererWrap
{
	public SkinnedMeshRendererWrap() { }
	/// <summary>
	/// Pushed by GetClassType so scripts can get the wrapped System.Type.
	/// </summary>
	private static Type classType = typeof(UnityEngine.SkinnedMeshRenderer);
    public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSkinnedMeshRenderer),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("BakeMesh", BakeMesh),
			new LuaMethod("GetBlendShapeWeight", GetBlendShapeWeight),
			new LuaMethod("SetBlendShapeWeight", SetBlendShapeWeight),
			new LuaMethod("__eq", Lua_Eq),

		};

		// Each entry pairs a property name with the getter and setter callbacks defined below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("bones", get_bones, set_bones),
			new LuaField("rootBone", get_rootBone, set_rootBone),
			new LuaField("quality", get_quality, set_quality),
			new LuaField("sharedMesh", get_sharedMesh, set_sharedMesh),
			new LuaField("updateWhenOffscreen", get_updateWhenOffscreen, set_updateWhenOffscreen),
			new LuaField("localBounds", get_localBounds, set_localBounds),
		};

        lua.RegistLib("UnityEngine.SkinnedMeshRenderer", typeof(UnityEngine.SkinnedMeshRenderer), methods, fields, typeof(UnityEngine.Renderer));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int _CreateSkinnedMeshRenderer(LuaState L)
	{
		// Accepts only a call with no arguments, counted by LuaGetTop, so
		// SkinnedMeshRenderer.New(x) reaches the error below. The new renderer is pushed as a
		// UnityEngine.Object, which selects that Push overload.
		Lua lua = Lua.Inst;
		int argc = LuaLib.LuaGetTop(L);
		if (argc == 0)
		{
			UnityEngine.SkinnedMeshRenderer obj = new UnityEngine.SkinnedMeshRenderer();
			lua.Translator.Push((UnityEngine.Object)obj);
			return 1;
		}
	    LuaLib.LuaLError(L, "invalid arguments to method: SkinnedMeshRenderer.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int get_bones(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
        // Each getter checks the receiver first, so a nil receiver is reported as a Lua error that
        // names the property being read.
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index bones on a nil(c#) value");
        }
		// The cast to Array selects the Push overload for arrays of Transforms.
		lua.Translator.Push((Array)obj.bones);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int get_rootBone(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index rootBone on a nil(c#) value");
        }
		lua.Translator.Push((UnityEngine.Object)obj.rootBone);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int get_quality(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index quality on a nil(c#) value");
        }
		// Boxing as Enum routes the SkinQuality value to the enum overload of Push.
		lua.Translator.Push((Enum)obj.quality);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int get_sharedMesh(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index sharedMesh on a nil(c#) value");
        }
		lua.Translator.Push((UnityEngine.Object)obj.sharedMesh);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int get_updateWhenOffscreen(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index updateWhenOffscreen on a nil(c#) value");
        }
		lua.Translator.Push(obj.updateWhenOffscreen);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int get_localBounds(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
        if (obj == null)
        {
            LuaLib.LuaLError(L, "attempt to index localBounds on a nil(c#) value");
        }
		// Bounds is a struct, so the getter hands over a copy of the current value; to change the
		// renderer, assign it back through set_localBounds.
		lua.Translator.Push(obj.localBounds);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int set_bones(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
		// Slot 2 is converted to a Transform[] and assigned as a whole, since there is no
		// per-element setter.
		obj.bones = lua.Translator.ToArray<UnityEngine.Transform>(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int set_rootBone(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
		// The explicit cast throws InvalidCastException when slot 2 holds an object of another
		// type, while a null result passes through as a null Transform.
		obj.rootBone = (UnityEngine.Transform)lua.Translator.ToAny(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int set_quality(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
		// The Lua number arrives as a double and is truncated to int before the enum cast, so 2.7
		// becomes 2 and selects the SkinQuality member whose value is 2.
		obj.quality = (UnityEngine.SkinQuality)(int)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int set_sharedMesh(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
		obj.sharedMesh = (UnityEngine.Mesh)lua.Translator.ToAny(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int set_updateWhenOffscreen(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
		obj.updateWhenOffscreen = lua.Translator.ToBoolean(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int set_localBounds(LuaState L)
	{
		Lua lua = Lua.Inst;
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
		obj.localBounds = lua.Translator.ToBounds(2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int BakeMesh(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Two slots are expected: the renderer in 1 and, in 2, the destination Mesh that BakeMesh
		// fills with the current skinned pose.
		lua.CheckArgsCount(2);
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
		UnityEngine.Mesh arg1 = (UnityEngine.Mesh)lua.Translator.ToAny(2);
		obj.BakeMesh(arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int GetBlendShapeWeight(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
		// The blend shape index is truncated from the Lua number; the float weight is widened to
		// double to use the double overload of Push.
		int arg1 = (int)lua.Translator.ToNumber(2);
		float o = obj.GetBlendShapeWeight(arg1);
		lua.Translator.Push((double)o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int SetBlendShapeWeight(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Three slots are expected: the receiver, the blend shape index (truncated to int, so 1.9
		// selects index 1) and the weight (narrowed from double to float).
		lua.CheckArgsCount(3);
		UnityEngine.SkinnedMeshRenderer obj = lua.Translator.ToObject<UnityEngine.SkinnedMeshRenderer>(1);
		int arg1 = (int)lua.Translator.ToNumber(2);
		float arg2 = (float)lua.Translator.ToNumber(3);
		obj.SetBlendShapeWeight(arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int Lua_Eq(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(2);
		// The as casts turn anything that is not a UnityEngine.Object into null, and the
		// comparison uses Unity's overloaded ==, so a destroyed object compares equal to null.
		UnityEngine.Object o1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object o2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool eq = o1 == o2;
		lua.Translator.Push(eq);
		return 1;
	}
}
