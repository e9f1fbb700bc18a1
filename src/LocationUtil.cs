/*
 * Sends location requests to the Android side and passes each Android reply, tagged by its Action
 * field, to a single Lua-facing delegate.
 */
using System;
using UnityEngine;
using LitJson;
using NorneLix;

public class LocationUtil
{
    public delegate void CallLuaDelegate(string act_type, string jsMsg);
    public static CallLuaDelegate callLuaDelegate = null;

    private static bool has_init = false;

    public static void Init()
    {
        // Registers the Android callback at most once; later calls return at once.
        if (has_init)
        {
            return;
        }
        AndroidProxy.AddCallBack_CSharp(OnAndroidCallback);
        has_init = true;
    }

//    //请求定位信息
    public static void ReqLocation()
    {
        AndroidProxy.CallAndroidFunction("reqLocation");
    }

//    //注销定位信息
    public static void UnRegisterLocation()
    {
        AndroidProxy.CallAndroidFunction("unRegisterLocation");
    }

    private static void OnAndroidCallback(string jsmsg)
    {
        JsonData js_data = JsonMapper.ToObject(jsmsg);
        string action_type = (string)js_data["Action"];
        // Replies that arrive before a delegate is set are dropped.
        if (callLuaDelegate != null)
        {
            callLuaDelegate(action_type, jsmsg);
        }
    }
}
