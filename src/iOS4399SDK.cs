/*
 * Triggers the native iOS login through iOSProxy. Init does nothing, and the iOS callback that
 * InitCallBack_CSharp registers only logs the message it receives.
 */
using System;
using UnityEngine;
using LitJson;
using NorneLix;

public class iOS4399SDK
{
    public delegate void CallLuaDelegate(string act_type, string jsMsg);
    public static CallLuaDelegate callLuaDelegate = null;
    private static bool has_call_init = false;

    public static void Init()
    {
    }

    public static void Login()
    {
        iOSProxy.iOS_login();
    }

    private static void OniOSCallback(string msg)
    {
        string[] strVec = msg.Split(new char[] {'|'});

        Debugger.Log("iOS callback fun, to lua :" + msg);
    }

    private static void InitCallBack_CSharp()
    {
        // Must run after iOSProxy.init, which creates the list this adds to.
        iOSProxy.AddCallBack_Objc2Unity(OniOSCallback);
    }

    private static void NotifyLua_SDKInitFinish()
    {
        Debugger.Log("iOS SDK init succ, NotifyLua_SDKInitFinish");
        callLuaDelegate("ACT_SDK_INIT_FINISH", string.Empty);

    }

}
