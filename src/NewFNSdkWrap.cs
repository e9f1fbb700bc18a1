/*
 * Exposes the static NewFNSdk API to Lua as a library named "NewFNSdk". Regist pairs each Lua-side
 * name with a native callback, adds a getter/setter pair for the static callLuaDelegate, and hands
 * both tables to lua.RegistLib; scripts can only reach these names after that call. Each callback
 * takes the shared Lua.Inst, checks the argument count, reads arguments by stack position starting
 * at 1, calls the matching static NewFNSdk method, and returns the number of values it pushed
 * back. Only New and the callLuaDelegate setter read the passed LuaState directly; the rest go
 * through Lua.Inst's translator.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;

public class NewFNSdkWrap
{
	/// <summary>
	/// Computed once and pushed as-is by GetClassType, so Lua receives the Type object rather than
	/// an instance.
	/// </summary>
	private static Type classType = typeof(NewFNSdk);

	/// <summary>
	/// Registers every wrapper below under the "NewFNSdk" library; a wrapper left out of regs or
	/// fields cannot be reached from Lua even though it exists here.
	/// </summary>
	public static void Regist(Lua lua)
	{
        // The string in each entry is the name Lua scripts call; it does not have to match the C#
        // method, so renaming one side alone breaks the binding.
        LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNewFNSdk),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Init", Init),
			new LuaMethod("InitCallForCheckUpdate", InitCallForCheckUpdate),
			new LuaMethod("IsSupportFunction", IsSupportFunction),
			new LuaMethod("SetDebug", SetDebug),
			new LuaMethod("GetPlatform", GetPlatform),
			new LuaMethod("Login", Login),
			new LuaMethod("SetOauthData", SetOauthData),
			new LuaMethod("Pay", Pay),
			new LuaMethod("JmAccountSetting", JmAccountSetting),
			new LuaMethod("JmOpenGM", JmOpenGM),
			new LuaMethod("ShowUserCenter", ShowUserCenter),
			new LuaMethod("ShowGameCenter", ShowGameCenter),
			new LuaMethod("ShowBBS", ShowBBS),
			new LuaMethod("ShowExitDialog", ShowExitDialog),
			new LuaMethod("ShowFloatBar", ShowFloatBar),
			new LuaMethod("HideFloatBar", HideFloatBar),
			new LuaMethod("Logout", Logout),
			new LuaMethod("ReleaseSDKAndExitApp", ReleaseSDKAndExitApp),
			new LuaMethod("ShowOCS", ShowOCS),
			new LuaMethod("QihooRegRealName", QihooRegRealName),
			new LuaMethod("QihooQueryAntiAddiction", QihooQueryAntiAddiction),
			new LuaMethod("UcShowVipPage", UcShowVipPage),
			new LuaMethod("MomoGetFriendList", MomoGetFriendList),
			new LuaMethod("MomoGetUserInfo", MomoGetUserInfo),
			new LuaMethod("MomoGetOtherUserInfo", MomoGetOtherUserInfo),
			new LuaMethod("MomoGetShareWithUiItent", MomoGetShareWithUiItent),
			new LuaMethod("MomoShareToFeed", MomoShareToFeed),
			new LuaMethod("MomoShareToFriend", MomoShareToFriend),
			new LuaMethod("MomoShowUserCenterLogo", MomoShowUserCenterLogo),
			new LuaMethod("MomoHideUserCenterLogo", MomoHideUserCenterLogo),
			new LuaMethod("MomoShowUserCenter", MomoShowUserCenter),
			new LuaMethod("MomoFeedback", MomoFeedback),
			new LuaMethod("LogLoginFinish", LogLoginFinish),
			new LuaMethod("LogSelectServer", LogSelectServer),
			new LuaMethod("LogCreateRole", LogCreateRole),
			new LuaMethod("LogEnterGame", LogEnterGame),
			new LuaMethod("LogRoleLevel", LogRoleLevel),
			new LuaMethod("LogOnline", LogOnline),
		};

        // callLuaDelegate is exposed as a field rather than a method, so Lua reads and assigns it
        // with property syntax and the get_/set_ callbacks below run.
        LuaField[] fields = new LuaField[]
		{
			new LuaField("callLuaDelegate", get_callLuaDelegate, set_callLuaDelegate),
		};

		// The string here is the global name scripts use, and typeof(NewFNSdk) ties the library to
		// that type.
		lua.RegistLib("NewFNSdk", typeof(NewFNSdk), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua as a
	/// function pointer under AOT builds; every wrapper below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int _CreateNewFNSdk(LuaState L)
	{
		Lua lua = Lua.Inst;
		// New accepts only an empty argument list: NewFNSdk.New() leaves 0 items on the stack and
		// gets a fresh instance, while NewFNSdk.New(1) gives count 1 and raises a Lua error.
		int count = NLua.LuaLib.LuaGetTop(L);

		if (count == 0)
		{
			NewFNSdk obj = new NewFNSdk();
			// One object pushed, so the function returns 1 value to the Lua caller.
			lua.Translator.PushObject(obj);
			return 1;
		}
		else
		{
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: NewFNSdk.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int GetClassType(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int get_callLuaDelegate(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Pushes whatever delegate is currently stored, including one set from C#, so Lua sees the
		// same callback the SDK side will invoke.
		lua.Translator.Push((Delegate)NewFNSdk.callLuaDelegate);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int set_callLuaDelegate(LuaState L)
	{
		Lua lua = Lua.Inst;
		// In a field assignment the new value sits in stack slot 2, so only that slot is
		// inspected.
		NLua.LuaTypes types = NLua.LuaLib.LuaType(L, 2);

		// Any value that is not a Lua function goes through ToAny and a direct cast, so it must
		// already be a NewFNSdk.CallLuaDelegate or the cast throws InvalidCastException.
		if (types != NLua.LuaTypes.Function)
		{
			NewFNSdk.callLuaDelegate = (NewFNSdk.CallLuaDelegate)lua.Translator.ToAny(2);
		}
		else
		{
            // A Lua function cannot be stored as the delegate type directly, so it is wrapped in a
            // lambda that forwards both strings as the function's two arguments.
            LuaFunction func = lua.Translator.ToFunction(2);
			NewFNSdk.callLuaDelegate = (string param0, string param1) => 
				{
			        // Whatever the Lua function returns is collected into objs and then discarded;
			        // the delegate itself returns nothing.
			        object[] objs = lua.CallFunction(func, new object[] { param0, param1 });
			    };
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int Init(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Each wrapper declares how many Lua arguments it expects before reading any; Init takes
		// none.
		lua.CheckArgsCount(0);
		NewFNSdk.Init();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int InitCallForCheckUpdate(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		// The Lua function is handed to the SDK unchanged, so the SDK decides when and with what
		// it is called.
		LuaFunction p1 = lua.Translator.ToFunction(1);
		NewFNSdk.InitCallForCheckUpdate(p1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int IsSupportFunction(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		string p1 = lua.Translator.GetString(1);
		bool ret0 = NewFNSdk.IsSupportFunction(p1);
		// The bool result is pushed, making this one of the few wrappers that returns a value (1)
		// to Lua.
		lua.Translator.Push(ret0);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int SetDebug(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		string p1 = lua.Translator.GetString(1);
		NewFNSdk.SetDebug(p1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int GetPlatform(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		// Nothing is pushed here, so a Lua call to GetPlatform yields no values.
		NewFNSdk.GetPlatform();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int Login(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		// Login takes no arguments from Lua.
		NewFNSdk.Login();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int SetOauthData(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		string p1 = lua.Translator.GetString(1);
		NewFNSdk.SetOauthData(p1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int Pay(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Pay expects exactly 13 Lua arguments in a fixed order; all are read as strings except
		// the sixth.
		lua.CheckArgsCount(13);
		string p1 = lua.Translator.GetString(1);
		string p2 = lua.Translator.GetString(2);
		string p3 = lua.Translator.GetString(3);
		string p4 = lua.Translator.GetString(4);
		string p5 = lua.Translator.GetString(5);
		// The sixth argument is read as a Lua number and cast to int, which truncates toward zero,
		// so 6.99 arrives as 6 and -2.5 as -2.
		int p6 = (int)lua.Translator.ToNumber(6);
		string p7 = lua.Translator.GetString(7);
		string p8 = lua.Translator.GetString(8);
		string p9 = lua.Translator.GetString(9);
		string p10 = lua.Translator.GetString(10);
		string p11 = lua.Translator.GetString(11);
		string p12 = lua.Translator.GetString(12);
		string p13 = lua.Translator.GetString(13);
		// Arguments are passed in the same order they were read, p1 through p13.
		NewFNSdk.Pay(p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int JmAccountSetting(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.JmAccountSetting();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int JmOpenGM(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.JmOpenGM();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int ShowUserCenter(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		// The show/hide and other zero-argument wrappers from here down take nothing from Lua and
		// return no values.
		NewFNSdk.ShowUserCenter();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int ShowGameCenter(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.ShowGameCenter();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int ShowBBS(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.ShowBBS();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int ShowExitDialog(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.ShowExitDialog();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int ShowFloatBar(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.ShowFloatBar();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int HideFloatBar(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.HideFloatBar();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int Logout(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.Logout();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int ReleaseSDKAndExitApp(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		// Like the other zero-argument wrappers, this one returns 0 to Lua after the SDK call.
		NewFNSdk.ReleaseSDKAndExitApp();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int ShowOCS(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.ShowOCS();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int QihooRegRealName(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.QihooRegRealName();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int QihooQueryAntiAddiction(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.QihooQueryAntiAddiction();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int UcShowVipPage(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.UcShowVipPage();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoGetFriendList(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.MomoGetFriendList();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoGetUserInfo(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.MomoGetUserInfo();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoGetOtherUserInfo(LuaState L)
	{
		Lua lua = Lua.Inst;
		// The single argument is read as a string and passed through unchanged.
		lua.CheckArgsCount(1);
		string p1 = lua.Translator.GetString(1);
		NewFNSdk.MomoGetOtherUserInfo(p1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoGetShareWithUiItent(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.MomoGetShareWithUiItent();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoShareToFeed(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.MomoShareToFeed();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoShareToFriend(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.MomoShareToFriend();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoShowUserCenterLogo(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.MomoShowUserCenterLogo();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoHideUserCenterLogo(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.MomoHideUserCenterLogo();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoShowUserCenter(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.MomoShowUserCenter();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int MomoFeedback(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(0);
		NewFNSdk.MomoFeedback();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int LogLoginFinish(LuaState L)
	{
		Lua lua = Lua.Inst;
		lua.CheckArgsCount(1);
		string p1 = lua.Translator.GetString(1);
		// The Log wrappers from here on read only strings and push nothing back.
		NewFNSdk.LogLoginFinish(p1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int LogSelectServer(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Three string arguments are read and forwarded in the order Lua supplied them.
		lua.CheckArgsCount(3);
		string p1 = lua.Translator.GetString(1);
		string p2 = lua.Translator.GetString(2);
		string p3 = lua.Translator.GetString(3);
		NewFNSdk.LogSelectServer(p1, p2, p3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int LogCreateRole(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Four string arguments, forwarded by position.
		lua.CheckArgsCount(4);
		string p1 = lua.Translator.GetString(1);
		string p2 = lua.Translator.GetString(2);
		string p3 = lua.Translator.GetString(3);
		string p4 = lua.Translator.GetString(4);
		NewFNSdk.LogCreateRole(p1, p2, p3, p4);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int LogEnterGame(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Five string arguments, forwarded by position.
		lua.CheckArgsCount(5);
		string p1 = lua.Translator.GetString(1);
		string p2 = lua.Translator.GetString(2);
		string p3 = lua.Translator.GetString(3);
		string p4 = lua.Translator.GetString(4);
		string p5 = lua.Translator.GetString(5);
		NewFNSdk.LogEnterGame(p1, p2, p3, p4, p5);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int LogRoleLevel(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Two string arguments, forwarded by position.
		lua.CheckArgsCount(2);
		string p1 = lua.Translator.GetString(1);
		string p2 = lua.Translator.GetString(2);
		NewFNSdk.LogRoleLevel(p1, p2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaNativeFunction))]
	private static int LogOnline(LuaState L)
	{
		Lua lua = Lua.Inst;
		// One string argument; like every Log wrapper, it returns 0 values to Lua.
		lua.CheckArgsCount(1);
		string p1 = lua.Translator.GetString(1);
		NewFNSdk.LogOnline(p1);
		return 0;
	}
}
