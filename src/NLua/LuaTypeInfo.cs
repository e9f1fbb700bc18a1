/*
 * Links generated CLR types to their Lua tables, plus per-class return types.
 */
using System;

namespace NLua
{
    public interface ILuaGeneratedType
    {
        NorneLix.LuaTable LuaInterfaceGetLuaTable();
    }

    internal struct LuaClassType
    {
        public Type klass;
        public Type[][] returnTypes;
    }
}
