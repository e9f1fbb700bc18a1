/*
 * Exposes the MotionText component to Lua by registering a library table named "MotionText" whose
 * entries are static native callbacks. Each callback reads its arguments by stack slot through the
 * shared Lua.Inst translator, calls the matching MotionText member, pushes any result and returns
 * how many values it pushed. Regist must run before scripts touch the table.
 */
using System;

using NorneLix;

using KeraLua;

using NLua;

using AOT;

public class MotionTextWrap
{
	private static Type classType = typeof (MotionText);

	public static void Regist (Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod ("New", _CreateMotionText),
			new LuaMethod ("GetClassType", GetClassType),
			new LuaMethod ("Generate", Generate),
			new LuaMethod ("__eq", Lua_Eq),
		};

		// onHrefClick is exposed as a property, so script reads and writes go through
		// get_onHrefClick and set_onHrefClick.
		LuaField[] fields = new LuaField[]
		{
			new LuaField ("onHrefClick", get_onHrefClick, set_onHrefClick),
		};

		lua.RegistLib ("MotionText", typeof (MotionText), methods, fields, typeof (UnityEngine.MonoBehaviour));
	}


	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int _CreateMotionText (LuaState L)
	{
		// Scripts cannot create a MotionText through New; calling it raises a Lua error.
		LuaLib.LuaLError (L, "MotionText class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int GetClassType (LuaState L)
	{
		Lua.Inst.Translator.Push (classType);
		return 1;
	}

	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int get_onHrefClick (LuaState L)
	{
		Lua lua = Lua.Inst;

		// Slot 1 holds the MotionText being read, and a nil there raises a Lua error.
		MotionText obj = lua.Translator.ToObject<MotionText> (1);
		if (null == obj)
		{
			LuaLib.LuaLError (L, "attempt to index onHrefClick on a nil(c#) value");
		}
		lua.Translator.PushObject (obj.onHrefClick);
		return 1;
	}

	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int set_onHrefClick (LuaState L)
	{
		Lua lua = Lua.Inst;

		MotionText obj = lua.Translator.ToObject<MotionText> (1);
		// Slot 2 holds the assigned value, and the direct cast throws InvalidCastException for a
		// value that is not a HrefClickEvent.
		obj.onHrefClick = (HrefClickEvent)lua.Translator.ToAny (2);

		return 0;
	}

	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int Generate (LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount (1);
		MotionText obj = lua.Translator.ToObject<MotionText> (1);
		obj.Generate ();
		return 0;
	}
	[MonoPInvokeCallback (typeof (LuaNativeFunction))]
	private static int Lua_Eq (LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount (2);
		// Both sides are taken as UnityEngine.Object so that == uses Unity's overloaded equality,
		// which treats a destroyed object as equal to null.
		var left = lua.Translator.ToObject (1) as UnityEngine.Object;
		var right = lua.Translator.ToObject (2) as UnityEngine.Object;
		var ret = (left == right);
		lua.Translator.Push (ret);
		return 1;
	}
}
