/*
 * The same two delegate shapes, with hooks receiving a LuaDebug record.
 */
namespace KopiLua
{
    public delegate void LuaHook(LuaState L, LuaDebug ar);
    public delegate int LuaNativeFunction(LuaState L);
}
