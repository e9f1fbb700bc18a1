/*
 * Lua constants as enums: garbage-collector commands, call status codes, value type tags and
 * special reference values.
 */
namespace NLua
{
    public enum GCOptions
    {
        Stop = 0,
        Restart = 1,
        Collect = 2,
        Count = 3,
        CountB = 4,
        Step = 5,
        SetPause = 6,
        SetStepMul = 7,
    }

    public enum LuaEnums
    {
        /// <summary>
        /// MultiRet asks a call to keep all its results.
        /// </summary>
        MultiRet = -1,
        Ok = 0,
        Yield = 1,
        ErrorRun = 2,
        ErrorSyntax = 3,
        ErrorMemory = 4,
        ErrorError = 5,
        ErrorFile = 6,
    }

    public enum LuaTypes
    {
        /// <summary>
        /// None marks an empty stack slot, distinct from Nil.
        /// </summary>
        None = -1,
        Nil = 0,
        Boolean = 1,
        LightUserdata = 2,
        Number = 3,
        String = 4,
        Table = 5,
        Function = 6,
        UserData = 7,
        Thread = 8,
    }

    public enum References
    {
        RefNil = -1,
        NoRef = -2,
    }
}
