using UnityEngine;

public class AppConst
{
    /// <summary>
    /// These are const, so every assembly that reads them must be recompiled when one changes.
    /// </summary>
    public const bool UsePbc = true;    //Pbc or Lua
    public const bool UseLpeg = true;
    public const bool UsePbLua= true;
    public const bool UseCJson = false;  //CJson or Lua
    public const bool UseSproto = true;
    public const bool LuaEncode = false;    // encode lua code files
    public const bool HotUpdateLuaEncode = true;    // encode lua code files

    /// <summary>
    /// Asset bundle name for Lua code.
    /// </summary>
    public const string Lua_ab_name = "sourcelc";   //lua code ab name

    /// <summary>
    /// 游戏ID
    /// </summary>
    public const string gameid = "YOUR_GAME_ID";
    public const bool UseHotUpdate = false;  // 是否热更
    public const string AppName = "ddsms";              //应用程序名称
    public const string AssetDirname = "StreamingAssets";
    public const string ExtName = ".assetbundle";

    public const string MainABManifestName_Android = "android";
    public const string MainABManifestName_IOS = "ios";
    public const string MainABManifestName_Win = "win";
    public const string MainABManifestName_WebPlayer = "webplayer";

    /// <summary>
    /// Returns the main manifest name for the current build platform.
    /// </summary>
    public static string GetMainABManifestName()
    {
#if UNITY_IOS || UNITY_IPHONE
        return MainABManifestName_IOS;
#elif UNITY_STANDALONE_WIN
        return MainABManifestName_Win;
#elif UNITY_WEBPLAYER
        return MainABManifestName_WebPlayer;
#else
        return MainABManifestName_Android;
#endif
    }

}
