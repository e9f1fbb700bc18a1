/// <summary>
/// Exposes CommonUtil's static tween helpers to Lua by registering native callbacks under the
/// library name "CommonUtil". Regist binds each Lua-visible name to one static function here. Most
/// of these functions read their arguments from the Lua stack by 1-based index, convert them
/// through the shared NorneLix.Lua.Inst translator, call the matching CommonUtil method and push
/// any result back. The int each returns is how many values Lua receives: 1 when an object is
/// pushed, 0 otherwise. Several wrappers pick an overload by argument count or type and raise a Lua
/// error when no form matches.
/// </summary>
public class CommonUtilWrap
{
	public CommonUtilWrap() 
    {
    }	

	/// <summary>
	/// GetClassType pushes this Type, so Lua can get CommonUtil's type object itself rather than an
	/// instance.
	/// </summary>
	private static System.Type classType = typeof(CommonUtil);	

	public static void Regist(NorneLix.Lua lua)
	{		
		LuaMethod[] methods =new LuaMethod[]
		{
			new LuaMethod("New", _CreateCommonUtil),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("TransformDoLocalMove", TransformDoLocalMove),
			new LuaMethod("TransformDoScale", TransformDoScale),
			new LuaMethod("TweenerSetEase", TweenerSetEase),
			new LuaMethod("TweenerSetComplete", TweenerSetComplete),
			new LuaMethod("TweenerKill", TweenerKill),
			new LuaMethod("TweenerImageColor", TweenerImageColor),
			new LuaMethod("TweenerImageFillAmount", TweenerImageFillAmount),
		};

		// Empty, so no fields or properties of CommonUtil are reachable from Lua, only the methods
		// listed above.
		LuaField[] fields = new LuaField[]
		{
		};

		// Lua code then calls these names through the library table, for example
		// CommonUtil.TweenerKill(t, true).
		lua.RegistLib("CommonUtil", typeof(CommonUtil), methods, fields, typeof(System.Object));
	}
			
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateCommonUtil(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;

		// The stack top equals the argument count, so CommonUtil.New() builds an instance while
		// CommonUtil.New(x) raises a Lua error.
		int count = NLua.LuaLib.LuaGetTop(L);

		 if (count == 0)
		{
			CommonUtil obj = new CommonUtil();
			lua.Translator.PushObject(obj);
			return 1;
		}
		else
		{
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: CommonUtil.New");
			return 0;
		}
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		
		// Returns 1 because exactly one value, the cached Type, was pushed.
		lua.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int TransformDoLocalMove(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		
		// Arguments sit at stack indices 1 to 4 in call order; the ToAny result is cast directly,
		// so a non-null value of another type at index 1 throws InvalidCastException.
		lua.CheckArgsCount(4);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)lua.Translator.ToAny(1);
		UnityEngine.Vector3 arg1 = lua.Translator.ToVector3(2);
		float arg2 = (float)lua.Translator.ToNumber(3);
		NorneLix.LuaFunction arg3 = lua.Translator.ToFunction(4);
		CommonUtil.TransformDoLocalMove(arg0, arg1, arg2, arg3);
		// Nothing is pushed, so Lua gets no tween handle back from this call.
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int TransformDoScale(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		
		lua.CheckArgsCount(4);
		UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)lua.Translator.ToAny(1);
		UnityEngine.Vector3 arg1 = lua.Translator.ToVector3(2);
		float arg2 = (float)lua.Translator.ToNumber(3);
		NorneLix.LuaFunction arg3 = lua.Translator.ToFunction(4);
		// Same argument layout and result as TransformDoLocalMove; only the CommonUtil method
		// differs.
		CommonUtil.TransformDoScale(arg0, arg1, arg2, arg3);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int TweenerSetEase(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The Int32 check runs first, so a plain Lua number takes this branch; the Ease branch
		// runs only when CheckTypes rejects Int32 but accepts Ease.
		if (count == 2 && lua.Translator.CheckTypes(1, typeof(DG.Tweening.Tweener), typeof(System.Int32)))
		{
			DG.Tweening.Tweener arg0 = lua.Translator.ToObject<DG.Tweening.Tweener>(1);
			// The double-to-int cast truncates toward zero, so TweenerSetEase(t, 2.7) passes 2.
			System.Int32 arg1 = (int)NLua.LuaLib.LuaToNumber(L, 2);
			
			DG.Tweening.Tweener o = CommonUtil.TweenerSetEase(arg0,arg1);
			
			lua.Translator.PushObject(o);
			return 1;
		}
		else if (count == 2 && lua.Translator.CheckTypes(1, typeof(DG.Tweening.Tweener), typeof(DG.Tweening.Ease)))
		{
			DG.Tweening.Tweener arg0 = lua.Translator.ToObject<DG.Tweening.Tweener>(1);
			 
			// The enum value is built from the number's integer part, so the argument must match a
			// defined Ease value to mean anything.
			DG.Tweening.Ease arg1 = (DG.Tweening.Ease)(int)lua.Translator.ToNumber(2);
			
			DG.Tweening.Tweener o = CommonUtil.TweenerSetEase(arg0,arg1);
			
			lua.Translator.PushObject(o);
			return 1;
		}
		else
		{
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: CommonUtil.TweenerSetEase");
			return 0;
		}
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int TweenerSetComplete(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		
		lua.CheckArgsCount(2);
		DG.Tweening.Tweener arg0 = (DG.Tweening.Tweener)lua.Translator.ToAny(1);
		NorneLix.LuaFunction arg1 = lua.Translator.ToFunction(2);
		DG.Tweening.Tweener o = CommonUtil.TweenerSetComplete(arg0,arg1);
		
		// Pushing the returned Tweener lets Lua chain further calls on the same tween.
		lua.Translator.PushObject(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int TweenerKill(KeraLua.LuaState L)
	{
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		
		lua.CheckArgsCount(2);
		DG.Tweening.Tweener arg0 = (DG.Tweening.Tweener)lua.Translator.ToAny(1);
		// Both arguments are required; there is no form of TweenerKill that takes only the tween.
		bool arg1 = (bool)lua.Translator.ToBoolean(2);
		CommonUtil.TweenerKill(arg0, arg1);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int TweenerImageColor(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Only the argument count chooses the overload here: three arguments call the form without
		// a callback, four pass the Lua function at index 4 as well.
		if (count == 3)
		{
			UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)lua.Translator.ToAny(1);
			UnityEngine.Color arg1 = lua.Translator.ToColor(2);
			float arg2 = (float)lua.Translator.ToNumber(3);
			
			DG.Tweening.Tweener o = CommonUtil.TweenerImageColor(arg0,arg1,arg2);
			
			lua.Translator.PushObject(o);
			return 1;
		}
		else if (count == 4)
		{
			UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)lua.Translator.ToAny(1);
			UnityEngine.Color arg1 = lua.Translator.ToColor(2);
			float arg2 = (float)lua.Translator.ToNumber(3);
			NorneLix.LuaFunction arg3 = lua.Translator.ToFunction(4);
			
			DG.Tweening.Tweener o = CommonUtil.TweenerImageColor(arg0,arg1,arg2,arg3);
			
			lua.Translator.PushObject(o);
			return 1;
		}
		else
		{
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: CommonUtil.TweenerImageColor");
			return 0;
		}
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int TweenerImageFillAmount(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Same count-based choice as TweenerImageColor, but index 2 is read as a float instead of
		// a Color.
		if (count == 3)
		{
			UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)lua.Translator.ToAny(1);
			float arg1 = (float)lua.Translator.ToNumber(2);
			float arg2 = (float)lua.Translator.ToNumber(3);
			
			DG.Tweening.Tweener o = CommonUtil.TweenerImageFillAmount(arg0,arg1,arg2);
			
			lua.Translator.PushObject(o);
			return 1;
		}
		else if (count == 4)
		{
			UnityEngine.UI.Image arg0 = (UnityEngine.UI.Image)lua.Translator.ToAny(1);
			float arg1 = (float)lua.Translator.ToNumber(2);
			float arg2 = (float)lua.Translator.ToNumber(3);
			NorneLix.LuaFunction arg3 = lua.Translator.ToFunction(4);
			
			DG.Tweening.Tweener o = CommonUtil.TweenerImageFillAmount(arg0,arg1,arg2,arg3);
			
			lua.Translator.PushObject(o);
			return 1;
		}
		else
		{
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: CommonUtil.TweenerImageFillAmount");
			return 0;
		}
	}
}
