/*
 * Wraps a Lua function by storing the interpreter and its reference number in LuaBase.
 */
using KeraLua;
using NLua;
using UnityEngine;

namespace NorneLix
{
    public class LuaFunction : LuaBase
    {
        public LuaFunction (Lua lua, int reference) {
            _Interpreter = lua;
            _Reference = reference;
        }
    }
}
