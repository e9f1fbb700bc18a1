/*
 * Delegate shapes for Lua hooks and native functions over this LuaState.
 */
using System;

namespace KeraLua
{
    public delegate void LuaHook(LuaState l, IntPtr ar);
    public delegate int LuaNativeFunction(LuaState luaState);
}
