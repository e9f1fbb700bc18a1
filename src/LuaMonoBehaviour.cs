/*
 * Binds a Lua module named by luaPath to a GameObject and forwards Unity lifecycle callbacks to
 * it. Awake requires the module, calls its create function to get an instance table, gives that
 * instance gameObject and transform fields, and caches the module's per-frame and event functions.
 * Later callbacks pass the instance as the first argument. Start and OnDestroy look their function
 * up on the instance at call time, while the others use the functions cached from the module
 * table. Errors in Awake and in the calls made through GetAndCallFunc and CallFunc are caught and
 * logged, so a broken script leaves the object running without its Lua behaviour.
 */
using UnityEngine;
using System;
using NLua.Exceptions;
using NorneLix;

public class LuaMonoBehaviour : MonoBehaviour
{
    LuaTable inst = null;
	LuaFunction lfUpdate = null;
	LuaFunction lfFixedUpdate = null;
	LuaFunction lfLateUpdate = null;
	LuaFunction lfOnEnable = null;
	LuaFunction lfOnDisable = null;
	LuaFunction lfOnTriggerEnter = null;
	LuaFunction lfOnDrawGizmos = null;
	LuaFunction lfOnDrawGizmosSelected = null;

	static string str_Awake = "Awake";
	static string str_Start = "Start";
	static string str_Update = "Update";
	static string str_FixedUpdate = "FixedUpdate";
	static string str_LateUpdate = "LateUpdate";
	static string str_OnEnable = "OnEnable";
	static string str_OnDisable = "OnDisable";
	static string str_OnDestroy = "OnDestroy";
	static string str_OnTriggerEnter = "OnTriggerEnter";
	static string str_OnDrawGizmos = "OnDrawGizmos";
	static string str_OnDrawGizmosSelected = "OnDrawGizmosSelected";

    /// <summary>
    /// Read once, in Awake; a value assigned after Awake has run has no effect.
    /// </summary>
    public string luaPath;

    void Awake()
    {
        try
        {
            // require
            LuaTable table = Lua.Inst.Require(luaPath) as LuaTable;
            if (table == null)
            {
                throw new LuaException(string.Format("{0} return null", luaPath));
            }
            // get create function
            LuaFunction fcreate = table["create"] as LuaFunction;
            LuaFunction fAwake = table[str_Awake] as LuaFunction;


			// Taken from the module table, not from the instance, so functions that create adds to
			// the instance itself are not used for these callbacks.
			lfUpdate = table[str_Update] as LuaFunction;
			lfFixedUpdate = table[str_FixedUpdate] as LuaFunction;
			lfLateUpdate = table[str_LateUpdate] as LuaFunction;
			lfOnEnable = table[str_OnEnable] as LuaFunction;
			lfOnDisable = table[str_OnDisable] as LuaFunction;
			lfOnTriggerEnter = table [str_OnTriggerEnter] as LuaFunction;
			lfOnDrawGizmos = table [str_OnDrawGizmos] as LuaFunction;
			lfOnDrawGizmosSelected = table [str_OnDrawGizmosSelected] as LuaFunction;

            // call create function,we recv the instance
            inst = Lua.Inst.CallFunction(fcreate)[0] as LuaTable;
            if (inst == null)
            {
                throw new LuaException(
                    string.Format("{0} construction function return null,check if there is some error", luaPath));
            }
            // add gameObject,transform as field so can access it in lua directly
            inst["gameObject"] = gameObject;
            inst["transform"] = transform;
            if (fAwake != null)
            {
                // call this instance's awake if it has one
                Lua.Inst.CallFunctionWithoutRet(fAwake, inst);
            }
        }
        catch (Exception e)
        {
            Debugger.LogError("{0}:{1}", luaPath, e.ToString());
        }
    }

    /// <summary>
    /// Looks the function up on the instance on every call; a missing function is skipped silently,
    /// but a null instance is logged as an error.
    /// </summary>
    void GetAndCallFunc(string func_name)
    {
        try
        {
            if (inst == null)
            {
                throw new LuaException(string.Format("{0} has no func named: {1} ", luaPath, func_name));
            }

            LuaFunction func = inst[func_name] as LuaFunction;
            if (func != null)
            {
                Lua.Inst.CallFunctionWithoutRet(func, inst);
            }
        }
        catch (Exception e)
        {
			Debugger.LogError("{0}:{1}--{2}", luaPath, func_name, e.ToString());
			PrintLog.appendText (e.ToString());
        }
    }


	/// <summary>
	/// args are passed as given, so callers put inst first to fill the self parameter of a Lua
	/// method. A null func returns before the instance check, so callbacks the module does not
	/// define cost nothing.
	/// </summary>
	void CallFunc(LuaFunction func, params object[] args)
	{
		try
		{
			if (func == null)
			{
				return;
			}
			
			if ( inst == null )
			{
				throw new LuaException(string.Format("{0} has no instance", luaPath) );
			}
			
			if( func != null )
			{
				Lua.Inst.CallFunctionWithoutRet(func, args);
			}
		}
		catch (Exception e) 
		{
			Debugger.LogError("{0}:{1}", luaPath, e.ToString());
			PrintLog.appendText(e.ToString());
		}
	}

    void Start()
    {
        GetAndCallFunc(str_Start);
    }

	void Update()
	{
		CallFunc( lfUpdate , inst);
	}

	void FixedUpdate()
	{
		CallFunc( lfFixedUpdate , inst);
	}

	void LateUpdate()
	{
		CallFunc( lfLateUpdate , inst);
	}

	void OnEnable()
	{
		CallFunc( lfOnEnable , inst);
	}

	void OnDisable()
	{
		CallFunc( lfOnDisable , inst);
	}

	void OnTriggerEnter( Collider other )
	{
		// Lua receives the GameObject that carries the collider's Rigidbody when there is one, so
		// a hit on a child collider reports the body's object rather than the child's.
		CallFunc( lfOnTriggerEnter , inst , other.attachedRigidbody != null ? other.attachedRigidbody.gameObject : other.gameObject );
	}

	void OnDrawGizmos()
	{
		CallFunc( lfOnDrawGizmos , inst);
	}

	void OnDrawGizmosSelected()
	{
		CallFunc( lfOnDrawGizmosSelected , inst);
	}

	/// <summary>
	/// Looks up OnDestroy on the instance and calls it if present; nothing happens when Awake
	/// produced no instance.
	/// </summary>
	void OnDestroy()
    {
        if (inst != null)
        {
            LuaFunction func = inst[str_OnDestroy] as LuaFunction;
            if (func != null)
            {
                Lua.Inst.CallFunctionWithoutRet(func, inst);
            }
        }
    }

	public LuaTable GetLuaTable()
	{
		return inst;
	}

}
