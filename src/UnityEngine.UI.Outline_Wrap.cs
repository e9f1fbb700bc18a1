/*
 * Exposes Unity's UI Outline component to Lua, registering a constructor stub, a type getter,
 * ModifyMesh and an equality metamethod under the component's full name. UnityEngine.UI.Shadow is
 * given as the last registration argument. Every callback reads the shared Lua.Inst and returns
 * the number of values it pushed.
 */
using System;
using AOT;
using KeraLua;
using NLua;
using NorneLix;
public class UnityEngine_UI_OutlineWrap
{
	static Type classType = typeof(UnityEngine.UI.Outline);
	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = {
			new LuaMethod("New", _CreateUnityEngine_UI_Outline),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("ModifyMesh", ModifyMesh),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = {
		};

		lua.RegistLib("UnityEngine.UI.Outline", typeof(UnityEngine.UI.Outline), methods, fields, typeof(UnityEngine.UI.Shadow));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_UI_Outline(LuaState L)
	{
		// Scripts cannot create an Outline through New, because it raises a Lua error instead.
		LuaLib.LuaLError(L, "UnityEngine.UI.Outline class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int ModifyMesh(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.CheckArgsCount(2);
		// Argument 1 is the Outline itself, so a Lua call written as outline:ModifyMesh(helper)
		// supplies both arguments.
		UnityEngine.UI.Outline obj = Inst.Translator.ToObject<UnityEngine.UI.Outline>(1);
		// The explicit cast throws InvalidCastException when argument 2 is a non-null value of
		// another type.
		UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)Inst.Translator.ToAny(2);
		obj.ModifyMesh(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		Lua Inst = Lua.Inst;
		Inst.CheckArgsCount(2);
		UnityEngine.Object l = Inst.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object r = Inst.Translator.ToObject(2) as UnityEngine.Object;
		// Unity's == on UnityEngine.Object makes a destroyed object compare equal to nil. Any two
		// values that are not Unity objects both become null through the as casts, so they compare
		// equal.
		bool o = l == r;
		Inst.Translator.Push(o);
		return 1;
	}	
}
