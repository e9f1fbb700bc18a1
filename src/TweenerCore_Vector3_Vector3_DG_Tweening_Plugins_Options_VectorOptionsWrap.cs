/*
 * Exposes DOTween's TweenerCore<Vector3, Vector3, VectorOptions> to Lua scripts. Regist builds one
 * table of methods and one of field accessors, then registers both under a single library name
 * with Tweener passed as the parent type. Each callback is a static native function that reads its
 * arguments by stack position, with the tween at index 1, and converts values through the shared
 * Lua.Inst translator. Getters push one value and return 1, setters read the new value from index
 * 2 and return 0, and the Change* methods push the tween they return.
 */
using System;
using NorneLix;
using KeraLua;
using AOT;
using LuaLib = NLua.LuaLib;
using LuaTypes = NLua.LuaTypes;

public class TweenerCore_Vector3_Vector3_DG_Tweening_Plugins_Options_VectorOptionsWrap
{
	public TweenerCore_Vector3_Vector3_DG_Tweening_Plugins_Options_VectorOptionsWrap()
	{
	}


	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua.
	/// </summary>
	static System.Type classType = typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>);

	

	/// <summary>
	/// Has to run on the Lua instance before any script refers to the registered library name,
	/// since these arrays are only wired up here.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod [] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateTweenerCore_Vector3_Vector3_DG_Tweening_Plugins_Options_VectorOptions),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("ChangeStartValue", ChangeStartValue),
			new LuaMethod("ChangeEndValue", ChangeEndValue),
			new LuaMethod("ChangeValues", ChangeValues),
		};

		LuaField [] fields = new LuaField[]
		{
			new LuaField("startValue", get_startValue, set_startValue),
			new LuaField("endValue", get_endValue, set_endValue),
			new LuaField("changeValue", get_changeValue, set_changeValue),
			new LuaField("plugOptions", get_plugOptions, set_plugOptions),
			new LuaField("getter", get_getter, set_getter),
			new LuaField("setter", get_setter, set_setter),
		};


		lua.RegistLib("TweenerCore_Vector3_Vector3_DG.Tweening.Plugins.Options.VectorOptions", typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>), regs, fields, typeof(DG.Tweening.Tweener));
	}


	/// <summary>
	/// Bound as "New", but it always raises a Lua error, so scripts cannot construct this type and
	/// must receive instances from C# code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateTweenerCore_Vector3_Vector3_DG_Tweening_Plugins_Options_VectorOptions(LuaState L)
	{
		LuaLib.LuaLError(L, "DG.Tweening.Core.TweenerCore<Vector3,Vector3,DG.Tweening.Plugins.Options.VectorOptions> class does not have a constructor function");
		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		// Pushes the Type object itself, not an instance; returning 1 tells Lua that one result is
		// on the stack.
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_startValue(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Index 1 holds the tween being indexed; when it converts to null, the Lua error below is
		// raised instead of reading the field.
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if (obj == null)
		{
			var type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index startValue on a nil(c#) value");
		}
		lua.Translator.Push(obj.startValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_endValue(LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if (obj == null)
		{
			var type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index endValue on a nil(c#) value");
		}
		lua.Translator.Push(obj.endValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_changeValue(LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if (obj == null)
		{
			var type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index changeValue on a nil(c#) value");
		}
		lua.Translator.Push(obj.changeValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_plugOptions(LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if (obj == null)
		{
			var type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index plugOptions on a nil(c#) value");
		}
		// VectorOptions is a struct, so the cast to object boxes it before PushValue; changes made
		// on the Lua side reach the tween only when written back through set_plugOptions.
		lua.Translator.PushValue((object)obj.plugOptions);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_getter(LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if (obj == null)
		{
			var type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index getter on a nil(c#) value");
		}
		// The cast to Delegate selects the delegate overload of Push for the DOGetter field.
		lua.Translator.Push((System.Delegate)obj.getter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_setter(LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if (obj == null)
		{
			var type = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index setter on a nil(c#) value");
		}
		lua.Translator.Push((System.Delegate)obj.setter);
		return 1;
	}

	/// <summary>
	/// Index 1 is the tween and index 2 is the value being assigned, as with every setter here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_startValue(LuaState L)
	{
		Lua lua = Lua.Inst;
		var val = lua.Translator.ToObject(1);
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index startValue on a nil(c#) value");
		}
		// The new value is converted from stack index 2 to a Vector3; it does not come from index
		// 1, which is the tween.
		obj.startValue = lua.Translator.ToVector3(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_endValue(LuaState L)
	{
		Lua lua = Lua.Inst;
		var val = lua.Translator.ToObject(1);
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index endValue on a nil(c#) value");
		}
		obj.endValue = lua.Translator.ToVector3(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_changeValue(LuaState L)
	{
		Lua lua = Lua.Inst;
		var val = lua.Translator.ToObject(1);
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index changeValue on a nil(c#) value");
		}
		obj.changeValue = lua.Translator.ToVector3(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_plugOptions(LuaState L)
	{
		Lua lua = Lua.Inst;
		var val = lua.Translator.ToObject(1);
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index plugOptions on a nil(c#) value");
		}
		// Unboxing the ToAny result only succeeds for a boxed VectorOptions; any other value
		// throws InvalidCastException, and null throws NullReferenceException.
		obj.plugOptions = (DG.Tweening.Plugins.Options.VectorOptions)lua.Translator.ToAny(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_getter(LuaState L)
	{
		Lua lua = Lua.Inst;
		var val = lua.Translator.ToObject(1);
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index getter on a nil(c#) value");
		}
		// Picks how the getter is stored: a Lua function is wrapped in a C# closure, and any other
		// value must already be a DOGetter<Vector3> for the cast to succeed.
		LuaTypes funcType = LuaLib.LuaType(L, 2);
		if (funcType != LuaTypes.Function)
		{
			 obj.getter = (DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)lua.Translator.ToAny(2);
		}
		else
		{
			LuaFunction func = lua.Translator.ToFunction(2);
			// The closure captures lua and func; whenever the tween reads its current value, it
			// calls the Lua function with no arguments and casts the first result to Vector3, so
			// that function must return a Vector3 first.
			obj.getter = () => {
				return (UnityEngine.Vector3)lua.CallFunction(func, new object[0])[0];
			}
			;
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_setter(LuaState L)
	{
		Lua lua = Lua.Inst;
		var val = lua.Translator.ToObject(1);
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		if(obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index setter on a nil(c#) value");
		}
		// Uses the same type test as set_getter: a Lua function gets wrapped, and anything else is
		// cast to DOSetter<Vector3>.
		LuaTypes funcType = LuaLib.LuaType(L, 2);
		if (funcType != LuaTypes.Function)
		{
			 obj.setter = (DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)lua.Translator.ToAny(2);
		}
		else
		{
			LuaFunction func = lua.Translator.ToFunction(2);
			// Each value the tween sets is passed to the Lua function as its only argument, and
			// anything the function returns is ignored.
			obj.setter = (UnityEngine.Vector3 param0) => {
				lua.CallFunction(func, new object[] { param0 });
			}
			;
		}
		return 0;
	}

	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int ChangeStartValue(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Expects exactly three stack values: the tween, the new start value and the new duration.
		lua.CheckArgsCount(3);
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		var a2 = lua.Translator.ToAny(2);
		// Lua numbers arrive as doubles and are narrowed to float for the DOTween call.
		var a3 = (float)lua.Translator.ToNumber(3);
		var ret = obj.ChangeStartValue(a2, a3);
		lua.Translator.PushObject(ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int ChangeEndValue(LuaState L)
	{
		// Chooses the overload by argument count; a colon call such as tween:ChangeEndValue(v,
		// true) puts three values on the stack, with the tween counted first.
		var _argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if(_argc == 3)
		{
			var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
			var a2 = lua.Translator.ToAny(2);
			var a3 = lua.Translator.ToBoolean(3);
			var ret = obj.ChangeEndValue(a2, a3);
			lua.Translator.PushObject(ret);
			return 1;
		}
		if(_argc == 4)
		{
			var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
			var a2 = lua.Translator.ToAny(2);
			var a3 = (float)lua.Translator.ToNumber(3);
			var a4 = lua.Translator.ToBoolean(4);
			var ret = obj.ChangeEndValue(a2, a3, a4);
			lua.Translator.PushObject(ret);
			return 1;
		}
		// Any other count, such as two or five values, ends here with a Lua error.
		LuaLib.LuaLError(L, "invalid arguments to method: DG.Tweening.Core.TweenerCore<Vector3,Vector3,DG.Tweening.Plugins.Options.VectorOptions>.ChangeEndValue");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int ChangeValues(LuaState L)
	{
		Lua lua = Lua.Inst;
		// Expects exactly four stack values: the tween, the new start value, the new end value and
		// the duration.
		lua.CheckArgsCount(4);
		var obj = lua.Translator.ToObject<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3, DG.Tweening.Plugins.Options.VectorOptions>>(1);
		var a2 = lua.Translator.ToAny(2);
		var a3 = lua.Translator.ToAny(3);
		var a4 = (float)lua.Translator.ToNumber(4);
		// The start and end values are passed as the objects ToAny returns, so both ends are set
		// in one call together with the new duration.
		var ret = obj.ChangeValues(a2, a3, a4);
		lua.Translator.PushObject(ret);
		return 1;
	}
}
