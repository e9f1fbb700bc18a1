/*
 * Exposes UnityEngine.CanvasGroup to Lua. Regist passes a table of Lua-callable methods and
 * property accessors to lua.RegistLib under the name "UnityEngine.CanvasGroup", with Component as
 * the base type. Each callback reads its arguments from the Lua stack through the shared Lua.Inst
 * translator, calls the CanvasGroup member and pushes any result. It returns the number of values
 * it pushed. The getters, setters, IsRaycastLocationValid and DOFade take the CanvasGroup as
 * argument 1, which Lua's colon call syntax supplies.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;
using DG.Tweening;
using Lua = NorneLix.Lua;
using LuaLib = NLua.LuaLib;
public class CanvasGroupWrap
{
	public CanvasGroupWrap()
    {
    }	    

	/// <summary>
	/// Cached once so that GetClassType can push the System.Type to Lua without calling typeof on
	/// each call.
	/// </summary>
	static Type classType = typeof(UnityEngine.CanvasGroup);

	/// <summary>
	/// Must run against a Lua instance before scripts use the name. The "__eq" entry routes Lua ==
	/// between two wrapped objects through Lua_Eq.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] members = new LuaMethod[]{
				new LuaMethod("New", _CreateCanvasGroup),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("IsRaycastLocationValid", IsRaycastLocationValid),
				new LuaMethod("DOFade", DOFade),
				new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
				new LuaField("alpha", get_alpha, set_alpha),
				new LuaField("interactable", get_interactable, set_interactable),
				new LuaField("blocksRaycasts", get_blocksRaycasts, set_blocksRaycasts),
				new LuaField("ignoreParentGroups", get_ignoreParentGroups, set_ignoreParentGroups),
		};

		lua.RegistLib("UnityEngine.CanvasGroup", typeof(UnityEngine.CanvasGroup), members, fields, typeof(UnityEngine.Component));
	}


	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateCanvasGroup(LuaState L)
	{

		var lua = Lua.Inst;
		// The count is the number of arguments passed from Lua. Only a call with zero arguments
		// creates an object; any other count raises a Lua error.
		int count = LuaLib.LuaGetTop(L);

		if (count == 0)
		{
			UnityEngine.CanvasGroup obj = new UnityEngine.CanvasGroup();
			lua.Translator.Push(obj);
			return 1;
		}
		else
		{
			LuaLib.LuaLError(L, "invalid arguments to method: CanvasGroup.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	} 

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_alpha(LuaState L)
	{
		var lua = Lua.Inst;
		// Argument 1 is the object whose property is read. A nil or non-convertible value produces
		// a Lua error that names the property. The other getters follow the same pattern.
		var obj = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);

		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index alpha on a nil(c#) value");
		}

		lua.Translator.Push(obj.alpha);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_interactable(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);

		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index interactable on a nil(c#) value");
		}

		lua.Translator.Push(obj.interactable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_blocksRaycasts(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);

		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index blocksRaycasts on a nil(c#) value");
		}

		lua.Translator.Push(obj.blocksRaycasts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_ignoreParentGroups(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);

		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index ignoreParentGroups on a nil(c#) value");
		}

		lua.Translator.Push(obj.ignoreParentGroups);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_alpha(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);

		// The new value is argument 2, after the object. ToNumber yields a double, which is
		// narrowed to float for the property.
		obj.alpha = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_interactable(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);

		// Argument 2 is converted with the translator's boolean rules. The other boolean setters
		// work the same way.
		obj.interactable = lua.Translator.ToBoolean( 2 );
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_blocksRaycasts(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);

		obj.blocksRaycasts = lua.Translator.ToBoolean( 2 );
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_ignoreParentGroups(LuaState L)
	{
		var lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);

		obj.ignoreParentGroups = lua.Translator.ToBoolean( 2 );
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IsRaycastLocationValid(LuaState L)
	{
		var lua = Lua.Inst;

		// The three arguments are the group, a screen point and a camera.
		lua.CheckArgsCount(3);

		var obj = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);

		var sP = lua.Translator.ToVector2(2);

		// A Lua nil gives a null camera. A value that is not a Camera makes this cast throw
		// InvalidCastException.
		var arg1 = (UnityEngine.Camera)lua.Translator.ToAny(3);

		var ret = obj.IsRaycastLocationValid(sP, arg1);
		
		lua.Translator.Push(ret);
		
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		var lua = Lua.Inst;

		lua.CheckArgsCount(2);

		// The cast with as makes == use Unity's overloaded equality. Any value that is not a
		// UnityEngine.Object becomes null, so two such values compare equal.
		var arg0 = lua.Translator.ToObject(1) as UnityEngine.Object;

		var arg1 = lua.Translator.ToObject(2) as UnityEngine.Object;

		var ret = arg0 == arg1;

		lua.Translator.Push(ret);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOFade(LuaState L)
	{
		var lua = Lua.Inst;

		lua.CheckArgsCount(3);
		var self  = lua.Translator.ToObject<UnityEngine.CanvasGroup>(1);
		// Arguments 2 and 3 are DOTween's end alpha and duration, in that order. For example,
		// DOFade(g, 0, 0.5) fades g to transparent over half a second.
		var arg0 = (float)lua.Translator.ToNumber(2);
		var arg1 = (float)lua.Translator.ToNumber(3);
		var ret = DG.Tweening.ShortcutExtensions46.DOFade(self, arg0, arg1);
		// The tween is pushed as an object so Lua can hold it and chain further tween calls on it.
		lua.Translator.PushObject(ret);
		return 1;  
	}
}
