/// <summary>
/// Binds UnityEngine.RectTransform into Lua under "UnityEngine.RectTransform", declaring
/// UnityEngine.Transform as its related type so the Transform registration can be linked to it.
/// Scripts get a constructor, layout helpers, Vector2/Vector3 field accessors and an __eq
/// metamethod. Each callback fetches the target from stack index 1 via the shared Translator of
/// NorneLix.Lua.Inst. Since RectTransform is a reference type, setters mutate the object in place
/// and never write it back. Getters raise a Lua error when index 1 does not resolve to an object.
/// Enum and float arguments arrive as Lua numbers and are cast on the way in.
/// </summary>
public class RectTransformWrap {
	public RectTransformWrap() {
	}
	/// <summary>
	/// Cached type pushed by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(UnityEngine.RectTransform);
	public static void Regist(NorneLix.Lua lua) {
		// "__eq" is registered alongside ordinary methods so that Lua's == operator on two
		// RectTransform values is routed to Lua_Eq.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", _CreateRectTransform),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("GetLocalCorners", GetLocalCorners),
			new LuaMethod("GetWorldCorners", GetWorldCorners),
			new LuaMethod("SetInsetAndSizeFromParentEdge", SetInsetAndSizeFromParentEdge),
			new LuaMethod("SetSizeWithCurrentAnchors", SetSizeWithCurrentAnchors),
			new LuaMethod("__eq", Lua_Eq),
		};
		// rect has a null setter, so it is read-only; every other field can be both read and
		// assigned.
		LuaField[] fields = new LuaField[] {
			new LuaField("rect", get_rect, null),
			new LuaField("anchorMin", get_anchorMin, set_anchorMin),
			new LuaField("anchorMax", get_anchorMax, set_anchorMax),
			new LuaField("anchoredPosition3D", get_anchoredPosition3D, set_anchoredPosition3D),
			new LuaField("anchoredPosition", get_anchoredPosition, set_anchoredPosition),
			new LuaField("sizeDelta", get_sizeDelta, set_sizeDelta),
			new LuaField("pivot", get_pivot, set_pivot),
			new LuaField("offsetMin", get_offsetMin, set_offsetMin),
			new LuaField("offsetMax", get_offsetMax, set_offsetMax),
		};

		// Passes UnityEngine.Transform, the class RectTransform derives from, as the last
		// argument, where RaycastHitWrap passes null.
		lua.RegistLib("UnityEngine.RectTransform", typeof(UnityEngine.RectTransform), regs, fields, typeof(UnityEngine.Transform));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int _CreateRectTransform(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Counts all values on the Lua stack; only an empty stack selects the constructor branch.
		int count = NLua.LuaLib.LuaGetTop(L);

		if (count == 0) {
			UnityEngine.RectTransform obj = new UnityEngine.RectTransform();
			lua.Translator.Push(obj);
			return 1;
		}

		// Any argument count other than zero ends here, with an error naming RectTransform.New.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: RectTransform.New");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L) {
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_rect(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		// Reports a Lua error naming the field when index 1 is nil or not a RectTransform, instead
		// of letting the property access below throw a C# NullReferenceException.
		if (obj == null)  {
			NLua.LuaLib.LuaLError(L, "attempt to index rect on a nil(c#) value");
		}

		// Uses PushValue rather than the Push overload used by the other getters, because rect is
		// a Rect struct rather than a vector.
		lua.Translator.PushValue(obj.rect);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_anchorMin(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		if (obj == null)  {
			NLua.LuaLib.LuaLError(L, "attempt to index anchorMin on a nil(c#) value");
		}

		lua.Translator.Push(obj.anchorMin);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_anchorMax(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		if (obj == null)  {
			NLua.LuaLib.LuaLError(L, "attempt to index anchorMax on a nil(c#) value");
		}

		lua.Translator.Push(obj.anchorMax);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_anchoredPosition3D(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		if (obj == null)  {
			NLua.LuaLib.LuaLError(L, "attempt to index anchoredPosition3D on a nil(c#) value");
		}

		lua.Translator.Push(obj.anchoredPosition3D);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_anchoredPosition(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		if (obj == null)  {
			NLua.LuaLib.LuaLError(L, "attempt to index anchoredPosition on a nil(c#) value");
		}

		lua.Translator.Push(obj.anchoredPosition);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_sizeDelta(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		if (obj == null)  {
			NLua.LuaLib.LuaLError(L, "attempt to index sizeDelta on a nil(c#) value");
		}

		lua.Translator.Push(obj.sizeDelta);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_pivot(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		if (obj == null)  {
			NLua.LuaLib.LuaLError(L, "attempt to index pivot on a nil(c#) value");
		}

		lua.Translator.Push(obj.pivot);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_offsetMin(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		if (obj == null)  {
			NLua.LuaLib.LuaLError(L, "attempt to index offsetMin on a nil(c#) value");
		}

		lua.Translator.Push(obj.offsetMin);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_offsetMax(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		if (obj == null)  {
			NLua.LuaLib.LuaLError(L, "attempt to index offsetMax on a nil(c#) value");
		}

		lua.Translator.Push(obj.offsetMax);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_anchorMin(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		// No SetValue follows, unlike the RaycastHit setters: obj is a reference, so the
		// assignment already changes the live component.
		obj.anchorMin = lua.Translator.ToVector2(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_anchorMax(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		obj.anchorMax = lua.Translator.ToVector2(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_anchoredPosition3D(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		obj.anchoredPosition3D = lua.Translator.ToVector3(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_anchoredPosition(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		obj.anchoredPosition = lua.Translator.ToVector2(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_sizeDelta(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		obj.sizeDelta = lua.Translator.ToVector2(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_pivot(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		obj.pivot = lua.Translator.ToVector2(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_offsetMin(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		obj.offsetMin = lua.Translator.ToVector2(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_offsetMax(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		obj.offsetMax = lua.Translator.ToVector2(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetLocalCorners(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Requires exactly two values: the RectTransform and the array to fill.
		lua.CheckArgsCount( 2);
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		// The array is converted from the Lua value at index 2; Unity expects it to hold at least
		// four elements.
		UnityEngine.Vector3[] arg0 = lua.Translator.ToArray< UnityEngine.Vector3 >(2);
		// Unity writes the four corners into arg0 and nothing is pushed, so the call returns no
		// Lua results.
		obj.GetLocalCorners(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetWorldCorners(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 2);
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		UnityEngine.Vector3[] arg0 = lua.Translator.ToArray< UnityEngine.Vector3 >(2);
		obj.GetWorldCorners(arg0);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int SetInsetAndSizeFromParentEdge(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 4);
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		// The Lua number is truncated to int and then cast to Edge, so 2.9 becomes 2 (Top in
		// Unity's ordering Left=0, Right=1, Top=2, Bottom=3).
		UnityEngine.RectTransform.Edge arg0 = (UnityEngine.RectTransform.Edge)(int)lua.Translator.ToNumber(2);
		float arg1 = (float)lua.Translator.ToNumber(3);
		float arg2 = (float)lua.Translator.ToNumber(4);
		obj.SetInsetAndSizeFromParentEdge(arg0, arg1, arg2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int SetSizeWithCurrentAnchors(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 3);
		UnityEngine.RectTransform obj = lua.Translator.ToObject<UnityEngine.RectTransform>(1);
		// Same truncation as above: 0 selects Horizontal and 1 selects Vertical.
		UnityEngine.RectTransform.Axis arg0 = (UnityEngine.RectTransform.Axis)(int)lua.Translator.ToNumber(2);
		float arg1 = (float)lua.Translator.ToNumber(3);
		obj.SetSizeWithCurrentAnchors(arg0, arg1);
		return 0;
	}

	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Lua_Eq(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount( 2);
		// The 'as' cast turns any value that is not a UnityEngine.Object into null, so two such
		// values compare as equal.
		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		// UnityEngine.Object overloads ==, so a destroyed object compares equal to null, and two
		// references to the same object compare equal.
		bool ret = obj1 == obj2;
		lua.Translator.Push(ret);
		return 1;
	}
}
