/*
 * Exposes the DG.Tweening Ease enumeration to Lua scripts as a library table named
 * DG.Tweening.Ease. Regist hands two static arrays to RegistLib: named fields, each backed by a
 * getter that pushes one enum member, and two helper functions. Every callback gets its translator
 * from the shared NorneLix.Lua.Inst and reports one return value to Lua. A script can then read a
 * member such as OutQuad by name, get the enum's System.Type, or turn a plain number into an Ease
 * value with IntToEnum. None of these names exist on the Lua side until Regist has run.
 */
using System;
using KeraLua;
using NLua.Exceptions;
using NLua;
using NLua.Method;
using NLua.Extensions;

public class DG_Tweening_EaseWrap {
	/// <summary>
	/// Each entry pairs the name Lua sees with the getter that produces its value. Only getters are
	/// supplied, and the third argument is null for every entry. The string is what scripts use,
	/// not the method name, so a typo here changes the Lua name while the pushed value stays
	/// correct.
	/// </summary>
	private static LuaField[] enums = new LuaField[]{
	new LuaField("Unset", get_Unset, null),
	new LuaField("Linear", get_Linear, null),
	new LuaField("InSine", get_InSine, null),
	new LuaField("OutSine", get_OutSine, null),
	new LuaField("InOutSine", get_InOutSine, null),
	new LuaField("InQuad", get_InQuad, null),
	new LuaField("OutQuad", get_OutQuad, null),
	new LuaField("InOutQuad", get_InOutQuad, null),
	new LuaField("InCubic", get_InCubic, null),
	new LuaField("OutCubic", get_OutCubic, null),
	new LuaField("InOutCubic", get_InOutCubic, null),
	new LuaField("InQuart", get_InQuart, null),
	new LuaField("OutQuart", get_OutQuart, null),
	new LuaField("InOutQuart", get_InOutQuart, null),
	new LuaField("InQuint", get_InQuint, null),
	new LuaField("OutQuint", get_OutQuint, null),
	new LuaField("InOutQuint", get_InOutQuint, null),
	new LuaField("InExpo", get_InExpo, null),
	new LuaField("OutExpo", get_OutExpo, null),
	new LuaField("InOutExpo", get_InOutExpo, null),
	new LuaField("InCirc", get_InCirc, null),
	new LuaField("OutCirc", get_OutCirc, null),
	new LuaField("InOutCirc", get_InOutCirc, null),
	new LuaField("InElastic", get_InElastic, null),
	new LuaField("OutElastic", get_OutElastic, null),
	new LuaField("InOutElastic", get_InOutElastic, null),
	new LuaField("InBack", get_InBack, null),
	new LuaField("OutBack", get_OutBack, null),
	new LuaField("InOutBack", get_InOutBack, null),
	new LuaField("InBounce", get_InBounce, null),
	new LuaField("OutBounce", get_OutBounce, null),
	new LuaField("InOutBounce", get_InOutBounce, null),
	new LuaField("Flash", get_Flash, null),
	new LuaField("InFlash", get_InFlash, null),
	new LuaField("OutFlash", get_OutFlash, null),
	new LuaField("InOutFlash", get_InOutFlash, null),
	new LuaField("INTERNAL_Zero", get_INTERNAL_Zero, null),
	new LuaField("INTERNAL_Custom", get_INTERNAL_Custom, null),
	};
	/// <summary>
	/// Helper functions placed in the same library table beside the enum fields.
	/// </summary>
	private static LuaMethod[] methods = new LuaMethod[]{
	new LuaMethod("GetClassType", GetClassType),
	new LuaMethod("IntToEnum", IntToEnum),
	};
	/// <summary>
	/// Registers both arrays under the dotted name together with the Ease type, so the field
	/// lookups and IntToEnum resolve against the same enum. Static field initializers run before
	/// any static method of the class, so both arrays are already filled when they are passed here.
	/// </summary>
	public static void Regist(NorneLix.Lua lua) {
		lua.RegistLib("DG.Tweening.Ease", typeof(DG.Tweening.Ease), methods, enums, null);
	}
	
	/// <summary>
	/// The attribute marks this static method so it can be handed to native Lua code as a function
	/// pointer under ahead-of-time compilation. Every callback in this class therefore has to stay
	/// static and keep the LuaState parameter, even where L is unused.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Unset(LuaState L)
	{
		// The value is pushed through the shared NorneLix.Lua.Inst, never through L. This only works
		// when Inst is the state making the call.
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Casting to System.Enum boxes the value, so the pushed object keeps its Ease type and is
		// not reduced to its underlying integer.
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.Unset);
		// Returning 1 tells Lua that exactly one value, the one just pushed, is the result of this
		// call.
		return 1;
	}
	
	/// <summary>
	/// Same pattern as get_Unset. The getters below differ only in the member they push, so a new
	/// Ease member needs both a getter like this one and a matching entry in the enums array.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Linear(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.Linear);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InSine(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InSine);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutSine(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutSine);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutSine(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutSine);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InQuad(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InQuad);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutQuad(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutQuad);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutQuad(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutQuad);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InCubic(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InCubic);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutCubic(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutCubic);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutCubic(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutCubic);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InQuart(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InQuart);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutQuart(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutQuart);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutQuart(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutQuart);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InQuint(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InQuint);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutQuint(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutQuint);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutQuint(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutQuint);
		return 1;
	}
	
	/// <summary>
	/// As with every getter, nothing is read from the Lua stack, so any arguments a script passes
	/// are ignored.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InExpo(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InExpo);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutExpo(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutExpo);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutExpo(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutExpo);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InCirc(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InCirc);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutCirc(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutCirc);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutCirc(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutCirc);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InElastic(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InElastic);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutElastic(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutElastic);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutElastic(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutElastic);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InBack(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InBack);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutBack(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutBack);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutBack(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutBack);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InBounce(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InBounce);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutBounce(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutBounce);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutBounce(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutBounce);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_Flash(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.Flash);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InFlash(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InFlash);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_OutFlash(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.OutFlash);
		return 1;
	}
	
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_InOutFlash(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.InOutFlash);
		return 1;
	}
	
	/// <summary>
	/// The INTERNAL_ members are exposed exactly like the others, under the same names they have in
	/// the enum.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_INTERNAL_Zero(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.INTERNAL_Zero);
		return 1;
	}
	
	/// <summary>
	/// The order of the getters has no effect, because Lua reaches each one through its name string
	/// in the enums array.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_INTERNAL_Custom(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push((System.Enum)DG.Tweening.Ease.INTERNAL_Custom);
		return 1;
	}
	
	/// <summary>
	/// Pushes the System.Type object itself rather than an enum value, so a script holds a
	/// reference to the Ease type. No arguments are read.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(typeof(DG.Tweening.Ease));
		return 1;
	}
	
	/// <summary>
	/// Converts the first Lua argument into an Ease value. Any further arguments are ignored.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IntToEnum(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The cast to int truncates toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
		int arg0 = (int)NLua.LuaLib.LuaToNumber(L, 1);
		// C# enum casts do no range check. An integer that matches no named member still yields an
		// Ease value, and that value is pushed as it is, with no error raised.
		DG.Tweening.Ease o = (DG.Tweening.Ease)arg0;
		lua.Translator.Push((System.Enum)o);
		return 1;
	}
}
