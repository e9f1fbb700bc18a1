namespace NLua.Config
{
    /// <summary>
    /// Library description strings; keep both version strings equal.
    /// </summary>
    public static class Consts
    {
        public const string NLuaDescription = "Bridge between the Lua runtime and the CLR";
        public const string NLuaConfiguration = "Release";
        public const string NLuaCompany = "NLua.org";
        public const string NLuaProduct = "NLua";
        public const string NLuaCopyright = "Copyright 2003-2014 Sample Author, Other Author, Third Author and Fourth Author";
        public const string NLuaTrademark = "MIT license";
        public const string NLuaVersion = "1.3.2";
        public const string NLuaFileVersion = "1.3.2";
    }
}
