/*
 * Binds a GameObject to a Lua module. Awake builds a Lua instance table from the module's create
 * function, and Start and OnDestroy call the functions of the same name on that table.
 */
using UnityEngine;
using NorneLix;
using System;
using NLua.Exceptions;

public class UIMonoBehaviour : MonoBehaviour
{
    private LuaTable inst = null;
    public string luaPath;

    static string str_Start = "Start";
    static string str_OnDestroy = "OnDestroy";
    private void Awake()
    {
        try
        {
            // The module at luaPath must return a table with a create function, and that
            // function's first return value becomes the instance. Any failure is only logged, with
            // the object's name and the path.
            var table = Lua.Inst.Require(luaPath) as LuaTable;
            if (table == null) { throw new LuaException(string.Format("  {0} return null", luaPath)); }
            LuaFunction f = table["create"] as LuaFunction;
            object[] ret = Lua.Inst.CallFunction(f);

            inst = ret[0] as LuaTable;
            // These fields give the Lua instance access to its own GameObject and Transform.
            inst["gameObject"] = gameObject;
            inst["transform"] = transform;
        }
        catch (Exception e)
        {
            Debug.LogError(string.Format("uimonobehavior:[{0}][{1}]-{2}", gameObject.name, luaPath, e.ToString()));
        }
    }

    private void Start()
    {
        GetAndCallFunc(str_Start);
    }
    
    private void OnDestroy()
    {
        GetAndCallFunc(str_OnDestroy);
    }

    /// <summary>
    /// An entry that is missing or is not a function is skipped. The instance table is passed as
    /// the only argument, acting as self.
    /// </summary>
    void GetAndCallFunc(string func_name)
    {
        LuaFunction onDestroyFunc = inst[func_name] as LuaFunction;
        if ( onDestroyFunc != null)
        {
            Lua.Inst.CallFunctionWithoutRet(onDestroyFunc, inst);
        }
    }

    public LuaTable GetLuaTable() { return inst; }


}
