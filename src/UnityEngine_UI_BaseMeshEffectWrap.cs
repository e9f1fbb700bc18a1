/*
 * Exposes BaseMeshEffect to Lua: Regist hands a table of native callbacks, and no fields, to
 * RegistLib under the type's name, with UIBehaviour as the base type. Each callback reads its
 * arguments from the Lua stack by position through the shared NorneLix.Lua.Inst translator, and
 * returns how many values it pushed.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;
using NLua;
using UnityEngine.UI;
public class UnityEngine_UI_BaseMeshEffectWrap
{
	private static Type classType = typeof(UnityEngine.UI.BaseMeshEffect);
    public static void Regist(NorneLix.Lua lua)
    {		
		LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("New", _CreateUnityEngine_UI_BaseMeshEffect),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("ModifyMesh", ModifyMesh),
		new LuaMethod("__eq", Lua_Eq),
		};
		
		LuaField[] fields = new LuaField[]{
		};
		
		lua.RegistLib("UnityEngine.UI.BaseMeshEffect", classType, regs, fields, typeof(UnityEngine.EventSystems.UIBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateUnityEngine_UI_BaseMeshEffect(LuaState L)
	{
		// Lua scripts cannot construct this type, so calling New raises a Lua error instead.
		LuaLib.LuaLError(L, "UnityEngine.UI.BaseMeshEffect class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int ModifyMesh(LuaState L)
	{
		// The count includes the receiver at index 1, so obj:ModifyMesh(vh) gives 2.
		int count = LuaLib.LuaGetTop(L);
		
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		
		// The overload is picked by the type of argument 2, and VertexHelper is tried before Mesh.
		if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.UI.BaseMeshEffect), typeof(UnityEngine.UI.VertexHelper)))
		{
			UnityEngine.UI.BaseMeshEffect _this = lua.Translator.ToObject<UnityEngine.UI.BaseMeshEffect>(1);
			UnityEngine.UI.VertexHelper _vh = lua.Translator.ToObject<UnityEngine.UI.VertexHelper>(2);
			_this.ModifyMesh(_vh);
			return 0;
		}
		else if (count == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.UI.BaseMeshEffect), typeof(UnityEngine.Mesh)))
		{
			UnityEngine.UI.BaseMeshEffect _this = lua.Translator.ToObject<UnityEngine.UI.BaseMeshEffect>(1);
			UnityEngine.Mesh _mesh = lua.Translator.ToObject<UnityEngine.Mesh>(2);
			_this.ModifyMesh(_mesh);
			return 0;
		}
		// Reached when the count is not 2 or neither type check matches.
		LuaLib.LuaLError(L, "invalid arguments to method: UnityEngine.UI.BaseMeshEffect.ModifyMesh");
		return 0;
	}
	

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Object leftvalue = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object rightvalue = lua.Translator.ToObject(2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to nil,
		// and arguments that are not Objects become null through the as cast.
		bool o = leftvalue == rightvalue;
		lua.Translator.Push(o);
		return 1;
	}
}
