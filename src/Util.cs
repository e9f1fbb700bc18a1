/*
 * Path helpers and a shared static list of search prefixes for finding Lua and JSON files and
 * platform folders. LuaPath and JsonPath turn a dotted name into a file name under luaDirName, and
 * SearchPath tries each prefix in order, falling back to the bare name. resetSearchPath leaves
 * only HotUpdatePath, which is built from the cached DataPath; AddSearchPath and RemoveSearchPath
 * edit the list. AssetsPath adds platform prefixes to the results, and ClearMemory frees Lua,
 * Unity and .NET memory in turn.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

public class Util
{
    public static string luaDirName = "Lua/";

    /// <summary>
    /// 搜索路径池
    /// </summary>
    private static List<string> _assetsPaths = new List<string>();
    /// <summary>
    /// 返回Lua路径
    /// </summary>
    public static string LuaPath(string name)
    {
        // Strips a .lua ending in any letter case, checking a lowercased copy but cutting the
        // original, then turns dots into folders. For example, "ui.Main.LUA" becomes ui/Main and
        // is searched as Lua/ui/Main.lua.
        string lname = name.ToLower();
        if (lname.EndsWith(".lua"))
        {
            int index = name.LastIndexOf('.');
            name = name.Substring(0, index);
        }
        name = name.Replace('.', '/');
        string path = SearchPath(luaDirName + name + ".lua");
        return path;
    }


    /// <summary>
    /// 返回Json路径
    /// </summary>
    public static string JsonPath(string name)
    {
        // Follows the same steps as LuaPath for .json, also under luaDirName: "cfg.items" gives
        // Lua/cfg/items.json.
        string lname = name.ToLower();
        if (lname.EndsWith(".json"))
        {
            int index = name.LastIndexOf('.');
            name = name.Substring(0, index);
        }
        name = name.Replace('.', '/');
        string path = SearchPath(luaDirName + name + ".json");
        return path;
    }

    public static void ClearMemory()
    {
        // The Lua collection runs first, so objects its __gc handlers release can then be unloaded
        // by Resources.UnloadUnusedAssets and collected by GC.Collect.
        NorneLix.Lua.Inst.GC();
        Resources.UnloadUnusedAssets();
        GC.Collect();
    }



    static string _dataPath;
    /// <summary>
    /// 取得数据存放目录
    /// </summary>
    public static string DataPath
    {
        get
        {
            // Computed once and cached: with AppName Demo it is c:\demo\ off mobile and
            // persistentDataPath/demo/ on mobile.
            if (!string.IsNullOrEmpty(_dataPath))
            {
                return _dataPath;
            }
            
            string appname = AppConst.AppName.ToLower();
            _dataPath = "c:\\" + appname + "\\";
            if (Application.isMobilePlatform)
            {
                _dataPath = Application.persistentDataPath + "/" + appname + "/";
            }
            return _dataPath;
        }
    }

    static string _hotUpdatePath;
    //更新文件夹目录
    public static string HotUpdatePath
    {
        get
        {
            if (!string.IsNullOrEmpty(_hotUpdatePath))
            {
                return _hotUpdatePath;
            }
            // With the same example on Windows standalone, this gives c:\demo\Assets\.
            _hotUpdatePath = DataPath+"Assets" + PathSeparator();
            return _hotUpdatePath;
        }
    }

    public static string AppContentPath()
    {
        string path = string.Empty;
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                path = "jar:file://" + Application.dataPath + "!/assets/";
                break;
            case RuntimePlatform.IPhonePlayer:
                path = "file://" + Application.streamingAssetsPath + "/";
                break;
            case RuntimePlatform.WindowsWebPlayer:
                path = ManagerFactory.Instance.GetPrefix();
                break;
            default:
                path = Application.dataPath + "\\";
                break;
        }
        return path;
    }

    public static string PathSeparator()
    {
        string path = "//";
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                path = "/";
                break;
            case RuntimePlatform.IPhonePlayer:
                path = "/";
                break;
            case RuntimePlatform.WindowsWebPlayer:
                path = "/";
                break;
            default:
                path = "\\";
                break;
        }
        return path;
    }

    public static string AssetsPath(string name)
    {
        string path = SearchPath(name);
        if (path.Equals(name))
        {
            path = AppContentPath() + name;
        }
        else
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    path = "file://" + path;
                    break;
                case RuntimePlatform.IPhonePlayer:
                    path = "file://" + path;
                    break;
                case RuntimePlatform.WindowsWebPlayer:
                    // nothing
                    break;
                default:
                    break;
            }
        }
        return path;
    }

    public static string SearchPath(string fileName)
    {
        // Prefixes are tried in the order they were added and the first existing file wins; with
        // an empty list, the name comes back as given.
        string path = fileName;
        int size = _assetsPaths.Count;

        for (int i = 0; i < size; i++)
        {
            path = _assetsPaths[i] + fileName;
            if (File.Exists(path))
                return path;
        }
        return fileName;
    }
    // 添加搜索路径
    public static void AddSearchPath(string path)
    {
        // The trailing slash is added before the duplicate check, so C:/x and C:/x/ count as one
        // entry.
        if (!path.EndsWith("/")) path += "/";
        if (!_assetsPaths.Contains(path))
        {
            _assetsPaths.Add(path);
        }
    }
    // 移除搜索路径
    public static void RemoveSearchPath(string path)
    {
        // Matches the stored string exactly, so the path must include the trailing slash that
        // AddSearchPath appended.
        _assetsPaths.Remove(path);
    }

    /// <summary>
    /// 路径搜索重置
    /// </summary>
    public static void resetSearchPath()
    {
        _assetsPaths.Clear();
        _assetsPaths.Add(Util.HotUpdatePath);
    }

    /// <summary>
    /// Lists subdirectories only, each with a trailing slash: all direct children come first, then
    /// each child's descendants in turn; plain files are not included.
    /// </summary>
    public static List<string> Recursive(string path)
    {
        List<string> names = new List<string>();
        string[] files = Directory.GetDirectories(path);

        foreach (string tmp in files)
        {
            string fs = tmp + "/";

            names.Add(fs);

        }
        foreach (string file in files)
        {
            List<string> fileTmp = Recursive(file);
            if (fileTmp != null && fileTmp.Count > 0)
            {
                names.AddRange(fileTmp);
            }
        }
        return names;
    }

    /// <summary>
    /// Returns the last path segment up to its first dot: a/b/c.tar.gz gives c.
    /// </summary>
    public static string GetFileTrueName(string fileName)
    {
        string[] folds = fileName.Split(new char[] { '/' });
        string[] names = folds[folds.Length - 1].Split(new char[] { '.' });
        if (names.Length > 0)
            return names[0];

        return null;
    }

}
