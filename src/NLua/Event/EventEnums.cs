/*
 * Lua debug hook event codes and matching bit masks; masks combine as flags, and LUA_MASKALL sets
 * every non-sign bit.
 */
using System;

namespace NLua.Event
{
    public enum EventCodes
    {
        LUA_HOOKCALL = 0,
        LUA_HOOKRET = 1,
        LUA_HOOKLINE = 2,
        LUA_HOOKCOUNT = 3,
        LUA_HOOKTAILRET = 4,
    }

    [Flags]
    public enum EventMasks
    {
        LUA_MASKCALL = 1,
        LUA_MASKRET = 2,
        LUA_MASKLINE = 4,
        LUA_MASKCOUNT = 8,
        LUA_MASKALL = int.MaxValue,
    }
}
