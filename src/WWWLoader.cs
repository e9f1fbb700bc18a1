/*
 * Downloads a URL through Unity's WWW in coroutines and passes the finished request to a Lua
 * function, optionally writing the bytes to a file first. The static methods rely on the instance
 * set in Awake, so that object must have awoken before any call.
 */
using System;
using System.IO;
using System.Collections;

using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using NorneLix;

public class WWWLoader:MonoBehaviour
{
    /// <summary>
    /// Set by Awake; null until then.
    /// </summary>
    public static WWWLoader instance = null;

    void Awake()
    {
        instance = this;
    }
    public static void StopAllLoader()
    {
        instance.StopAllCoroutines();
    }

    public static void LoadAsync(string url, LuaFunction callback)
    {
        instance.StartCoroutine(load(url, callback));
    }

    public static void LoadAndSave(string url, string savePath, LuaFunction callback)
    {
        instance.StartCoroutine(loadAndSave(url, savePath, callback));
    }

    static IEnumerator load(string url, LuaFunction callback)
    {
        WWW loadWWW = new WWW(url);
        yield return loadWWW;
        try
        {
            if (callback != null)
            {
                // The callback gets the whole WWW and reads the error or data itself; its
                // exceptions are logged here.
                Lua.Inst.CallFunctionWithoutRet(callback, loadWWW);
                loadWWW.Dispose();
            }
        }
        catch (Exception e)
        {
            Debugger.LogError(e.Message + ":" + e.StackTrace);
        }
    }

    static IEnumerator loadAndSave(string url, string savePath, LuaFunction callback)
    {
        WWW loadWWW = new WWW(url);
        yield return loadWWW;
        // Only an error-free download is saved; the callback runs either way.
        if (loadWWW.error == null)
        {
            // For a/b/c.txt this creates the directory a/b if it is absent.
            int index = savePath.LastIndexOf('/');
            var dirPath = savePath.Substring(0, index);
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            File.WriteAllBytes(savePath, loadWWW.bytes);
        }
        try
        {
            if (callback != null)
            {
                Lua.Inst.CallFunctionWithoutRet(callback, loadWWW);
                loadWWW.Dispose();
            }
        }
        catch (Exception e)
        {
            Debugger.LogError(e.Message + ":" + e.StackTrace);
        }
    }
}
