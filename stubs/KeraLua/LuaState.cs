// Stand-in for KeraLua's LuaState (the KeraLua library is not used here): the handle of a native
// lua_State of Debian's Lua 5.2, as NLua.LuaLib (stubs/NLua) takes and returns it.
using System;

namespace KeraLua
{
    public struct LuaState
    {
        public IntPtr Handle;

        public LuaState(IntPtr handle)
        {
            Handle = handle;
        }
    }
}
