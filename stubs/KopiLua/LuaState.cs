// Stand-in for KopiLua's managed LuaState and LuaDebug (KopiLua is not used here): only the names that
// src/KopiLua/LuaDelegates.cs declares its delegates with.
namespace KopiLua
{
    public class LuaState
    {
    }

    public class LuaDebug
    {
    }
}
