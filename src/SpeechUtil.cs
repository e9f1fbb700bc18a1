/*
 * Forwards voice recording, conversion, playback, volume, upload and download calls to the Android
 * side. Each Android reply, tagged by its Action field, is passed to one Lua-facing delegate.
 */
using System;
using UnityEngine;
using LitJson;
using NorneLix;

public class SpeechUtil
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
    
    public static void StartSpeech(string key, string filePath)
    {
        AndroidProxy.CallAndroidFunction("startSpeech", key, filePath);
    }
    
    /// <summary>
    /// Unlike the other calls, this waits for Android to return the converted voice data as a byte
    /// array.
    /// </summary>
    public static byte[] ConverVoice(string filePath)
    {
        return AndroidProxy.CallAndroidFunctionT<byte[]>("convertVoice", filePath);
    }
    
    public static void PlayVoice(string filePath, string vcode)
    {
        AndroidProxy.CallAndroidFunction("playVoice", filePath, vcode);
    }
    
    public static void StopVoice()
    {
        AndroidProxy.CallAndroidFunction("stopVoice");
    }
    
    public static void StopSpeech()
    {
        AndroidProxy.CallAndroidFunction("stopSpeech");
    }

    public static void SetVoiceVolume(int volume)
    {
        AndroidProxy.CallAndroidFunction("setVoiceVolume", volume);
    }

    public static void UploadVoice(string key, string roleId, string serverId, string voicePath)
    {
        // Sends the key, role, server and file path in that order.
        AndroidProxy.CallAndroidFunction("uploadVoice", key, roleId, serverId, voicePath);
    }

    public static void DownloadVoice(string serverId, string vcode, string savePath)
    {
        AndroidProxy.CallAndroidFunction("downloadVoice", serverId, vcode, savePath);
    }

    private static void OnAndroidCallback(string jsmsg)
    {
        JsonData js_data = JsonMapper.ToObject(jsmsg);
        // The JSON is parsed only to read Action; Lua still receives the full raw string.
        string action_type = (string)js_data["Action"];
        if (callLuaDelegate != null)
        {
            // Replies that arrive before a delegate is set are dropped.
            callLuaDelegate(action_type, jsmsg);
        }
    }
}
