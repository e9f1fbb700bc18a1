/*
 * Wraps a platform SDK running on the Android side. Most methods forward a named call with their
 * arguments, and replies come back as JSON strings to one callback. Init registers that callback
 * once and, if Android reports the SDK already initialised, asks which optional functions are
 * supported; otherwise the ACT_INIT_SUCC reply triggers that request later. The ACT_CHECK_SUPPORT
 * reply fills the support table, marks init as done and tells Lua through callLuaDelegate. A
 * forced-update reply goes to a Lua callback, or is held until InitCallForCheckUpdate supplies
 * one.
 */
using System;
using System.Collections.Generic;
using LitJson;
using NorneLix;

public class NewFNSdk
{
    public delegate void CallLuaDelegate(string act_type, string jsMsg);
    public static CallLuaDelegate callLuaDelegate = null;

    /// <summary>
    /// Maps function names to support flags; built by InitSupportFunc and updated from the Android
    /// support reply.
    /// </summary>
    private static Dictionary<string, bool> _supportFunction;
    
    /// <summary>
    /// The character with code 1 separates names and flags in the support reply message.
    /// </summary>
    private static char SeparatorChar = Convert.ToChar(1);
    private static bool has_call_init = false;
    private static bool has_init_succ = false;
    private static bool need_force_update = false;
    /// <summary>
    /// Lua function for the forced-update case, stored by InitCallForCheckUpdate.
    /// </summary>
    private static LuaFunction checkUpdateCb = null;

    public static void Init()
    {
        bool hasInited = GetHasInitSDKSucc();
        // The C# flag and the Android query must both report success; after a full init, repeat
        // calls only re-send the finish event to Lua.
        if (has_init_succ && hasInited)
        {
            Debugger.Log("======>>>>>>>>>  hasInit  SDK  Succ ");
            NotifyLua_SDKInitFinish();
            return;
        }
        Debugger.Log("======>>>>>>>>>  init SDK ");

        // The registration and table setup below run at most once, even if the support reply has
        // not arrived yet.
        if (has_call_init)
        {
            return;
        }
        InitCallBack_CSharp();

        InitSupportFunc();//回调功能初始化

        // If Android is not initialised yet, the support request waits for the ACT_INIT_SUCC reply
        // instead.
        if (hasInited)
        {
            GetSupprotFunc();
        }
        has_call_init = true;
    }
    
    private static void InitSupportFunc()
    {
        // Starts every known function as unsupported; names that the Android reply adds later are
        // kept as well.
        _supportFunction = new Dictionary<string, bool>();
        
        _supportFunction.Add("hideFloatBar", false);
        _supportFunction.Add("logout", false);
        _supportFunction.Add("showBBS", false);        
        _supportFunction.Add("showFloatBar", false);        
        _supportFunction.Add("showGameCenter", false);        
        _supportFunction.Add("showPlatformExitDialog", false);        
        _supportFunction.Add("showUserCenter", false);        
        _supportFunction.Add("switchUser", false);        
    }
    
    public static void InitCallForCheckUpdate(LuaFunction luacb)
    {
        checkUpdateCb = luacb;
        // Covers the case where the forced-update reply arrived before Lua registered its
        // callback.
        if (need_force_update)
        {
            Lua.Inst.CallFunctionWithoutRet(checkUpdateCb);
        }
    }
    
    public static bool IsSupportFunction(string functionName)
    {
        // Unknown names count as unsupported; the table only exists after Init has run.
        if(_supportFunction.ContainsKey(functionName))
        {
            return _supportFunction[functionName];
        }
        return false;
    }
    
    private static void InitCallBack_CSharp()
    {
        AndroidProxy.AddCallBack_CSharp(OnAndroidCallback);
    }

    private static void NotifyLua_SDKInitFinish()
    {
        // The same event ends GetSupprotFuncBack, so Lua receives it both on first init and on
        // later Init calls.
        callLuaDelegate("ACT_SDK_INIT_FINISH", string.Empty);
    }

    private static bool GetHasInitSDKSucc()
    {
        // A synchronous query answered by the Android side.
        return AndroidProxy.CallAndroidFunctionT<bool>("getHasInitSDKSucc");
    }

    private static void InitSDK()
    {
        AndroidProxy.CallAndroidFunction("onInitFNSDK");
    }

    //获得android支持的功能
    private static void GetSupprotFunc()
    {
        AndroidProxy.CallAndroidFunction("initSupportFuncCallBackUnity");
    }

   
    //调试功能
    public static void SetDebug(string is_debug)
    {
        AndroidProxy.CallAndroidFunction("setDebug", is_debug);
    }

    //获取平台名称
    public static void GetPlatform()
    {
        AndroidProxy.CallAndroidFunction("getPlatform");    
    }

    //登录
    public static void Login()
    {
        AndroidProxy.CallAndroidFunction("login");
    }

    public static void SetOauthData(string oauthJson)
    {
        AndroidProxy.CallAndroidFunction("SetOauthData", oauthJson);
    }

    //支付
    public static void Pay(string uid, string productName, string productDesc,
                           string price, string productCount, int rate,
                           string productId, string coinName,
                           string serverId, string roleName, string roleId,
                           string level, string callbackInfo)
    {
        // Arguments go to Android in exactly this order, with rate as the only int.
        AndroidProxy.CallAndroidFunction("pay", uid, productName, productDesc, price, productCount, rate, productId, coinName,
                                    serverId, roleName, roleId, level, callbackInfo);
    }
    
    //进入玩家宝
    public static void JmAccountSetting()
    {
        AndroidProxy.CallAndroidFunction("JmAccountSetting");
    }
    
    //进入侃单页面
    public static void JmOpenGM()
    {
        AndroidProxy.CallAndroidFunction("JmOpenGM");
    }
    
    //打开用户中心
    public static void ShowUserCenter()
    {
        AndroidProxy.CallAndroidFunction("showUserCenter");
    }

    ///打开游戏中心
    public static void ShowGameCenter()
    {
        AndroidProxy.CallAndroidFunction("showGameCenter");
    }

    //打开游戏论坛
    public static void ShowBBS()
    {
        AndroidProxy.CallAndroidFunction("showBBS");
    }

    //展示退出界面
    public static void ShowExitDialog()
    {
        AndroidProxy.CallAndroidFunction("showExitDialog");
    }

    //展示桌面浮动按钮
    public static void ShowFloatBar()
    {
        AndroidProxy.CallAndroidFunction("showFloatBar");
    }

    //隐藏桌面浮动按钮
    public static void HideFloatBar()
    {
        AndroidProxy.CallAndroidFunction("hideFloatBar");
    }

    //启用账号切换能力
    public static void Logout()
    {
        AndroidProxy.CallAndroidFunction("logout");
    }

    public static void ReleaseSDKAndExitApp()
    {
       AndroidProxy.CallAndroidFunction("releaseSDKAndExitApp");
    }

    //展示针对指定渠道的指定按钮
    public static void ShowOCS()
    {
        AndroidProxy.CallAndroidFunction("OnCallSpecialOCS");
    }

    //360渠道防沉迷掉函数
    //实名认证
    public static void QihooRegRealName()
    {
        AndroidProxy.CallAndroidFunction("qihooRegRealName");
    }

    //防沉迷查询
    public static void QihooQueryAntiAddiction()
    {
        AndroidProxy.CallAndroidFunction("qihooQueryAntiAddiction");
    }

    //UC中心平台游戏币商城
    public static void UcShowVipPage()
    {
        AndroidProxy.CallAndroidFunction("ucShowVipPage");
    }

    //陌陌相关接口
    //获取好友列表
    public static void MomoGetFriendList()
    {
        AndroidProxy.CallAndroidFunction("momoGetFriendList");
    }
    //获取用户信息
    public static void MomoGetUserInfo()
    {
        AndroidProxy.CallAndroidFunction("momoGetUserInfo");
    }
    //获取其他好友信息
    public static void MomoGetOtherUserInfo(string otherUserId)
    {
        // Uses the same Android method name as MomoGetUserInfo; only the extra user id argument
        // differs.
        AndroidProxy.CallAndroidFunction("momoGetUserInfo", otherUserId);
    }
    //帮看
    public static void MomoGetShareWithUiItent()
    {
        AndroidProxy.CallAndroidFunction("momoGetShareWithUiItent");
    }
    //分享到动态
    public static void MomoShareToFeed()
    {
        AndroidProxy.CallAndroidFunction("momoShareToFeed");
    }
    //分享给好友
    public static void MomoShareToFriend()
    {
        AndroidProxy.CallAndroidFunction("momoShareToFriend");
    }
    //展示MomoLogo
    public static void MomoShowUserCenterLogo()
    {
        AndroidProxy.CallAndroidFunction("momoShowUserCenterLogo");
    }
    //隐藏MomoLogo
    public static void MomoHideUserCenterLogo()
    {
        AndroidProxy.CallAndroidFunction("momoHideUserCenterLogo");
    }
    //打开陌陌个人中心
    public static void MomoShowUserCenter()
    {
        AndroidProxy.CallAndroidFunction("momoShowUserCenter");
    }
    //问题反馈
    public static void MomoFeedback()
    {
        AndroidProxy.CallAndroidFunction("momoFeedback");
    }

    //数据统计接口
    public static void LogLoginFinish(string userId)
    {
        AndroidProxy.CallAndroidFunction("logLoginFinish", userId);
    }

    public static void LogSelectServer(string roleLevel, string userName, string serverId)
    {
        AndroidProxy.CallAndroidFunction("logSelectServer", roleLevel, userName, serverId);
    }

    public static void LogCreateRole(string roleId, string roleName, string serverId, string serverName)
    {
        AndroidProxy.CallAndroidFunction("logCreateRole", roleId, roleName, serverId, serverName);
    }

    public static void LogEnterGame(string roleId, string roleName, string roleLevel, string serverId, string serverName)
    {
        AndroidProxy.CallAndroidFunction("logEnterGame", roleId, roleName, roleLevel, serverId, serverName);
    }

    public static void LogRoleLevel(string roleLevel, string serverId)
    {
        AndroidProxy.CallAndroidFunction("logRoleLevel", roleLevel, serverId);
    }

    public static void LogOnline(string playerState)
    {
        AndroidProxy.CallAndroidFunction("logOnline", playerState);
    }
    
    private static void OnAndroidCallback(string jsmsg)
    {
        JsonData js_data = JsonMapper.ToObject(jsmsg);
        string action_type = (string)js_data["Action"];
        // Support and init replies are handled here, and update replies with a res other than "2"
        // are ignored. Every other action is passed to Lua.
        switch (action_type)
        {
            case "ACT_CHECK_SUPPORT":
                GetSupprotFuncBack(jsmsg);
                break;
            case "ACT_INIT_SUCC":
                // Only asks for the support list once Init has registered the callback and reset
                // the table.
                if (has_call_init)
                {
                    GetSupprotFunc();
                }
                break;
            case "ACT_UPDATE_SUCC":
                // A res of "2" marks a forced update. If Lua has no callback yet, the flag
                // remembers it for InitCallForCheckUpdate.
                if ((string)js_data["res"] == "2")
                {
                    if (checkUpdateCb != null)
                    {
                        Lua.Inst.CallFunctionWithoutRet(checkUpdateCb);
                        need_force_update = false;
                    }
                    else
                    {
                        need_force_update = true;
                    }
                }
                break;
            default:
                if (callLuaDelegate != null)
                {
                    callLuaDelegate(action_type, jsmsg);
                }
                break;
        }
    }
    
    private static void GetSupprotFuncBack(string jsmsg)
    {
        JsonData js_data = JsonMapper.ToObject(jsmsg);
        string info = (string)js_data["msg"];
        // Reads the message as name/flag pairs. For example, "logout", SEP, "true", SEP,
        // "showBBS", SEP, "false" marks logout as supported and showBBS as not supported.
        string[] secs = info.Split(SeparatorChar);
        for (int i = 0; i < secs.Length; i += 2)
        {
            string functionName = secs[i];
            string isSupport = secs[i + 1];
            // Only the exact string "true" counts as supported.
            bool is_support = isSupport == "true" ? true : false;
            if(_supportFunction.ContainsKey(functionName))
            {
                _supportFunction[functionName] = is_support;
            }else{
                _supportFunction.Add(functionName,is_support);
            }
        }
        // Marks init complete so later Init calls can short-circuit, then tells Lua.
        has_init_succ = true;
        NotifyLua_SDKInitFinish();
    }
}
