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
    /// Returns the Android manifest name on every platform.
    /// </summary>
    public static string GetMainABManifestName()
    {
        return MainABManifestName_Android;
    }

}
