/*
 * Drives a web startup sequence: the object survives scene loads, opens the StartUp scene, and,
 * once WebRequestSuccess sets a URL prefix, downloads an asset bundle of encrypted Lua scripts and
 * then a file version list. Update polls one download at a time, luawww before verswww, reports
 * progress to gameLoading, and on error shows alertPanel with the step to retry. When filled, the
 * infos array replaces the default URLs for both downloads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DockingModule;
public enum DisType
{
    Exception,
    Disconnect
}

public class WebLoader : MonoBehaviour
{
    LoginUtilForWeb loginUtilForWeb;
    ManagerFactory mManagerFactory;
    public AlertPanel alertPanel;
    public GameLoading gameLoading;
    /// <summary>
    /// Fields of the '#'-separated text: 0 and 1 form the Lua bundle URL, 2 is the prefix, 2 and 3
    /// name the version file; null means default names under the prefix.
    /// </summary>
    string[] infos;
    void Awake()
    {
        // Keeps this object alive so Update still polls downloads after GoStartUp switches scenes.
        DontDestroyOnLoad(gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Application.targetFrameRate = 30;
        mManagerFactory = ManagerFactory.Instance;
        GoStartUp();
    }

    void OnDestroy()
    {
        DockingService.Destroy();
    }

    void GoStartUp()
    {
        Application.LoadLevel("StartUp");
    }

    /// <summary>
    /// luawww is created first and verswww only after it finishes; each is disposed and nulled once
    /// handled.
    /// </summary>
    WWW luawww, verswww;
    /// <summary>
    /// Version map values take the form name_version, e.g. key "ui/main" with version "12" gives
    /// "ui/main_12".
    /// </summary>
    string fmt_file_name = "{0}_{1}";

    public void Update()
    {
        // DockingService is pumped every frame, whatever the download state.
        DockingService.Update();
        if (luawww != null)
        {
            // The error is checked before isDone because a failed request also counts as done, and
            // its bundle must not be parsed.
            if (!string.IsNullOrEmpty(luawww.error))
            {
                // RequestLuas fits Action<string> through its optional parameter, so the alert can
                // retry this download.
                AlertHandler(RequestLuas, luawww.error);
                luawww.Dispose();
                // Nulling stops the same result being handled again next frame.
                luawww = null;
            }
            else if (luawww.isDone)
            {
                LoadAllLua(luawww);
                luawww.Dispose();
                luawww = null;
                LoadingProgress(1f);
                // Starts the version download; the else-if branch below picks it up from the next
                // frame.
                RequestFilesVer();
            }
            else
            {
                LoadingProgress(luawww.progress);
            }
        }
        else if (verswww != null)
        {
            if (!string.IsNullOrEmpty(verswww.error))
            {
                AlertHandler(RequestFilesVer, verswww.error);
                verswww.Dispose();
                verswww = null;
            }
            else if (verswww.isDone)
            {
                LoadFilesVersion(verswww);
                verswww.Dispose();
                verswww = null;
                LoadingProgress(1f);
                // Reloads StartUp now that scripts and versions are registered with
                // mManagerFactory.
                GoStartUp();
            }
            else
            {
                LoadingProgress(verswww.progress);
            }
        }
    }

    /// <summary>
    /// Ignores its argument and passes no text, so WebRequestSuccess always takes the absoluteURL
    /// path.
    /// </summary>
    void PhpWebRequest(string st = "")
    {
        WebRequestSuccess();
    }

    void WebRequestError()
    {
        AlertHandler(PhpWebRequest);
    }

    void WebRequestSuccess(string txt = null)
    {
        string url = string.Empty;
        if (txt == null)
        {
            Debug.Log("==========================  WebRequestSuccess  absoluteURL  ========" + Application.absoluteURL);
            // Cuts before "unity3d" and then after the last slash: "a/b/game.unity3d" gives
            // "a/b/", then "a/b/StreamingAssets/"; the page URL must contain "unity3d".
            url = Application.absoluteURL.Substring(0, Application.absoluteURL.IndexOf("unity3d"));
            url = url.Substring(0, url.LastIndexOf("/")) + "/StreamingAssets/";
        }
        else
        {
            // Later steps read fields 0 to 3, so the text needs at least four '#' fields.
            infos = txt.Split(new char[] { '#' });
            url = infos[2];
        }
        Debug.Log(" ==============================     InitPrefix      " + url);
        // The prefix must be set before RequestLuas, which reads it through GetPrefix when infos
        // is null.
        mManagerFactory.InitPrefix(url);
        RequestLuas();
    }

    void RequestLuas(string str = "")
    {
        string url = string.Empty;
        if (infos == null)
        {
            url = mManagerFactory.GetPrefix() + "sourcelc";
        }
        else
        {
            url = infos[0] + infos[1];
        }
        Debug.Log(" ==============================     RequestLuas      " + url);
        luawww = new WWW(url);
    }

    void LoadAllLua(WWW wwwLoad)
    {
        AssetBundle ab = wwwLoad.assetBundle;
        // Only names containing ".lua" are kept; each is decrypted with a fixed key and stored as
        // UTF-8 bytes under its asset name.
        string[] names = ab.GetAllAssetNames();
        Dictionary<string, byte[]> ldic = new Dictionary<string, byte[]>();
        {
            int lenght = names.Length;
            byte[] bts;
            string txt, str;
            for (int i = 0; i < lenght; i++)
            {
                str = names[i];
                if (str.IndexOf(".lua") == -1)
                    continue;

                txt = ab.LoadAsset<TextAsset>(names[i]).text;
                txt = XXTea.Decrypt(txt, "XXTEA_KEY_PLACEHOLDER");
                bts = System.Text.Encoding.UTF8.GetBytes(txt);
                ldic.Add(str, bts);
            }
        }
        mManagerFactory.InitLuaDicForWeb(ldic);
    }

    void RequestFilesVer(string str = "")
    {
        string url = string.Empty;
        if (infos == null)
        {
            url = mManagerFactory.GetPrefix() + "fileVer.txt";
        }
        else
        {
            url = infos[2] + infos[3] + ".txt";
        }
        Debug.Log(" ==============================     RequestFilesVer      " + url);
        verswww = new WWW(url);
    }

    void LoadFilesVersion(WWW wwwLoad)
    {
        Dictionary<string, string> dic = new Dictionary<string, string>();
        string[] tmp;
        // Expects one name|version entry per line; lines without exactly one '|' are skipped.
        string[] fstr = wwwLoad.text.Split(new char[] { '\n' });
        int lenght = fstr.Length;
        string key = string.Empty;
        for (int i = 0; i < lenght; i++)
        {
            tmp = fstr[i].Split(new char[] { '|' });
            if (tmp.Length != 2)
                continue;

            // Names are lower-cased, so two entries differing only in case make Add throw.
            key = tmp[0].ToLower();
            dic.Add(key, string.Format(fmt_file_name, key, tmp[1]));
        }
        mManagerFactory.InitFilesVerDicForWeb(dic);
    }


    void LoadingProgress(float value)
    {
        gameLoading.SetLoadingBar(value);
    }

    /// <summary>
    /// Prefixes the error text with a fixed message; cb is a request method that ignores its string
    /// argument.
    /// </summary>
    void AlertHandler(Action<string> cb, string str = "")
    {
        alertPanel.SetText("加载失败" + str, cb);
    }
}
