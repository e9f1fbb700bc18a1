/*
 * Per-parameter data for calling a CLR method from Lua: argument position, value extractor and
 * params-array handling.
 */
using System;

namespace NLua.Method
{
    internal delegate object ExtractValue(KeraLua.LuaState luaState, int stackPos);

    internal struct MethodArgs
    {
        public int index;
        public ExtractValue extractValue;
        public bool isParamsArray;
        public Type paramsArrayType;
    }
}
