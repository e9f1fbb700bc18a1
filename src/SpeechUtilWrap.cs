/*
 * Binds the static SpeechUtil API to a Lua library named "SpeechUtil". Regist builds the method
 * and field tables locally on each call and passes them to RegistLib with object as the base type.
 * Every callback reads its arguments from the Lua stack by position, calls the matching static
 * SpeechUtil member, and returns how many results it pushed. The one field, callLuaDelegate, is
 * the path back from C# into Lua: its setter stores a delegate that SpeechUtil can later invoke
 * with two strings.
 */
using System;
using NorneLix;
using UnityEngine;

public class SpeechUtilWrap
{
	public static void Regist(Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new KeraLua.LuaNativeFunction(SpeechUtilWrap._CreateSpeechUtil)),
			new LuaMethod("GetClassType", new KeraLua.LuaNativeFunction(SpeechUtilWrap.GetClassType)),
			new LuaMethod("Init", new KeraLua.LuaNativeFunction(SpeechUtilWrap.Init)),
			new LuaMethod("StartSpeech", new KeraLua.LuaNativeFunction(SpeechUtilWrap.StartSpeech)),
			new LuaMethod("ConverVoice", new KeraLua.LuaNativeFunction(SpeechUtilWrap.ConverVoice)),
			new LuaMethod("PlayVoice", new KeraLua.LuaNativeFunction(SpeechUtilWrap.PlayVoice)),
			new LuaMethod("StopVoice", new KeraLua.LuaNativeFunction(SpeechUtilWrap.StopVoice)),
			new LuaMethod("StopSpeech", new KeraLua.LuaNativeFunction(SpeechUtilWrap.StopSpeech)),
			new LuaMethod("SetVoiceVolume", new KeraLua.LuaNativeFunction(SpeechUtilWrap.SetVoiceVolume)),
			new LuaMethod("UploadVoice", new KeraLua.LuaNativeFunction(SpeechUtilWrap.UploadVoice)),
			new LuaMethod("DownloadVoice", new KeraLua.LuaNativeFunction(SpeechUtilWrap.DownloadVoice))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("callLuaDelegate", new KeraLua.LuaNativeFunction(SpeechUtilWrap.get_callLuaDelegate), new KeraLua.LuaNativeFunction(SpeechUtilWrap.set_callLuaDelegate))
		};
		lua.RegistLib("SpeechUtil", typeof(SpeechUtil), methods, fields, typeof(object));
	}

	/// <summary>
	/// New accepts only an empty argument list; any argument makes it raise a Lua error instead of
	/// constructing.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int _CreateSpeechUtil(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		int argCount = NLua.LuaLib.LuaGetTop(L);
		if (argCount == 0)
		{
			SpeechUtil obj = new SpeechUtil();
			inst.Translator.PushObject(obj);
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: SpeechUtil.New");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L)
	{
		// Returns the cached classType field rather than evaluating typeof on each call.
		Lua.Inst.Translator.Push(SpeechUtilWrap.classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_callLuaDelegate(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.Translator.Push(SpeechUtil.callLuaDelegate);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_callLuaDelegate(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		// Stack slot 2 holds the value being assigned; slot 1 is not read here.
		NLua.LuaTypes luaTypes = NLua.LuaLib.LuaType(L, 2);
		if (luaTypes != NLua.LuaTypes.Function)
		{
			// A non-function value is converted with ToAny and cast directly to
			// SpeechUtil.CallLuaDelegate, so it must already convert to that delegate type or the
			// cast throws.
			SpeechUtil.callLuaDelegate = (SpeechUtil.CallLuaDelegate)inst.Translator.ToAny(2);
		}
		else
		{
			LuaFunction func = inst.Translator.ToFunction(2);
			// The Lua function is wrapped in a closure that captures inst and func; each call from
			// C# forwards both strings as the two arguments and drops whatever the Lua function
			// returns.
			SpeechUtil.callLuaDelegate = delegate(string param0, string param1)
			{
				object[] results = inst.CallFunction(func, new object[]
				{
					param0,
					param1
				});
			};
		}
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Init(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		// Arguments start at slot 1 with no receiver because every target is static, so the count
		// checked here is exactly the parameter count of the SpeechUtil member.
		inst.CheckArgsCount(0);
		SpeechUtil.Init();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int StartSpeech(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(2);
		string transId = inst.Translator.GetString(1);
		string language = inst.Translator.GetString(2);
		SpeechUtil.StartSpeech(transId, language);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int ConverVoice(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(1);
		string transId = inst.Translator.GetString(1);
		// The byte array produced for the id is pushed back as the single result.
		byte[] value = SpeechUtil.ConverVoice(transId);
		inst.Translator.Push(value);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int PlayVoice(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(2);
		string voiceName = inst.Translator.GetString(1);
		string text = inst.Translator.GetString(2);
		SpeechUtil.PlayVoice(voiceName, text);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int StopVoice(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(0);
		SpeechUtil.StopVoice();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int StopSpeech(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(0);
		SpeechUtil.StopSpeech();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int SetVoiceVolume(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(1);
		// The Lua number is truncated toward zero before the call, so 55.8 arrives as 55.
		int volume = (int)inst.Translator.ToNumber(1);
		SpeechUtil.SetVoiceVolume(volume);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int UploadVoice(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(4);
		string transId = inst.Translator.GetString(1);
		string language = inst.Translator.GetString(2);
		// The callback travels as a string read with GetString, not as a Lua function reference.
		string callback = inst.Translator.GetString(3);
		string roomId = inst.Translator.GetString(4);
		SpeechUtil.UploadVoice(transId, language, callback, roomId);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int DownloadVoice(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(3);
		string voiceUrl = inst.Translator.GetString(1);
		string filePath = inst.Translator.GetString(2);
		string callback = inst.Translator.GetString(3);
		SpeechUtil.DownloadVoice(voiceUrl, filePath, callback);
		return 0;
	}

	private static Type classType = typeof(SpeechUtil);
}
