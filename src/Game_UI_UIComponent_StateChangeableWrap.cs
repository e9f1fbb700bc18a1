/// <summary>
/// Exposes StateChangeable to Lua: Regist hands lua.RegistLib one table of callable entries and one
/// of name, getter and setter triples, with MonoBehaviour as the final type argument. Each callback
/// gets the translator from the static NorneLix.Lua.Inst, finds the receiver at stack index 1 and
/// any arguments above it, calls the C# member and returns the count of values it pushed. Numeric
/// properties stored as float are pushed as double and narrowed back to float on assignment.
/// GetStateGameObject picks between two C# overloads by inspecting the argument count and types at
/// call time.
/// </summary>
public class Game_UI_UIComponent_StateChangeableWrap
{
	public Game_UI_UIComponent_StateChangeableWrap() {
	}
	/// <summary>
	/// Computed once when the class is first used and pushed as-is by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(Game.UI.UIComponent.StateChangeable);
	public static void Regist( NorneLix.Lua lua ) {
		// GetStateGameObject has a single Lua entry; the callback chooses between the int and
		// string overloads itself.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateGame_UI_UIComponent_StateChangeable),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("HasState", HasState),
			new LuaMethod("GetCurrentStateGameObject", GetCurrentStateGameObject),
			new LuaMethod("GetStateGameObject", GetStateGameObject),
			new LuaMethod("IsRaycastLocationValid", IsRaycastLocationValid),
			new LuaMethod("Align", Align),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The four STATE_ constants and StateCount have null setters, so this table gives scripts
		// no way to assign them; the other seven entries have setters.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("STATE_NORMAL", get_STATE_NORMAL, null),
			new LuaField("STATE_OVER", get_STATE_OVER, null),
			new LuaField("STATE_DOWN", get_STATE_DOWN, null),
			new LuaField("STATE_DISABLE", get_STATE_DISABLE, null),
			new LuaField("State", get_State, set_State),
			new LuaField("Raycast", get_Raycast, set_Raycast),
			new LuaField("Visible", get_Visible, set_Visible),
			new LuaField("Alpha", get_Alpha, set_Alpha),
			new LuaField("Size", get_Size, set_Size),
			new LuaField("Scale", get_Scale, set_Scale),
			new LuaField("RotationZ", get_RotationZ, set_RotationZ),
			new LuaField("StateCount", get_StateCount, null),
		};

		// MonoBehaviour fills the final type slot here, while the StateImage and StateText
		// wrappers pass StateChangeable in that slot.
		lua.RegistLib("Game.UI.UIComponent.StateChangeable", typeof(Game.UI.UIComponent.StateChangeable), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateGame_UI_UIComponent_StateChangeable( KeraLua.LuaState L ) {
		// New always raises a Lua error, so scripts cannot construct this component through the
		// table; returning 0 pushes nothing.
		NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.StateChangeable class does not have a constructor function");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType( KeraLua.LuaState L ) {
		// Returns 1 because exactly one value, the cached Type, is left on the stack.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_STATE_NORMAL( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The constant getters never read stack index 1, so they return the same value whatever
		// object, or none, the call was made on.
		lua.Translator.Push(Game.UI.UIComponent.StateChangeable.STATE_NORMAL);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_STATE_OVER( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(Game.UI.UIComponent.StateChangeable.STATE_OVER);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_STATE_DOWN( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(Game.UI.UIComponent.StateChangeable.STATE_DOWN);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_STATE_DISABLE( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(Game.UI.UIComponent.StateChangeable.STATE_DISABLE);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_State( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The receiver sits at index 1; a null result here raises the Lua error below instead of
		// reading State.
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index State on a nil(c#) value");
		}
		lua.Translator.Push(obj.State);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Raycast( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Raycast on a nil(c#) value");
		}
		lua.Translator.Push(obj.Raycast);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Visible( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Visible on a nil(c#) value");
		}
		lua.Translator.Push(obj.Visible);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Alpha( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Alpha on a nil(c#) value");
		}
		// Widened from float to double for the Lua number push; set_Alpha narrows it back, so
		// writing 0.1 reads back as 0.10000000149011612, the nearest float.
		lua.Translator.Push((double)obj.Alpha);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Size( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Size on a nil(c#) value");
		}
		// Size is pushed as a UnityEngine Vector2 value and written back in set_Size with
		// ToVector2.
		lua.Translator.Push(obj.Size);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Scale( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index Scale on a nil(c#) value");
		}
		lua.Translator.Push(obj.Scale);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_RotationZ( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index RotationZ on a nil(c#) value");
		}
		// Same float-to-double widening as Alpha; set_RotationZ narrows the value again.
		lua.Translator.Push((double)obj.RotationZ);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_StateCount( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		if(obj == null) {
			 NLua.LuaLib.LuaLError(L, "attempt to index StateCount on a nil(c#) value");
		}
		lua.Translator.Push(obj.StateCount);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_State( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		// The new state is read from index 2 as a string with ToString, while HasState reads its
		// name with GetString.
		obj.State = lua.Translator.ToString(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Raycast( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		// Index 2 holds the value being assigned; index 1 holds the component receiving it.
		obj.Raycast = lua.Translator.ToBoolean(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Visible( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		obj.Visible = lua.Translator.ToBoolean(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Alpha( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		// The Lua number is a double and is cast to float, so digits past float precision are lost
		// before Alpha sees the value.
		obj.Alpha = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Size( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		// Size is assigned as a whole Vector2 taken from index 2, not one component at a time.
		obj.Size = lua.Translator.ToVector2(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Scale( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		// Scale uses three components, so it is read with ToVector3, unlike the two-component
		// Size.
		obj.Scale = lua.Translator.ToVector3(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_RotationZ( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		// The cast to float narrows the number the same way set_Alpha does.
		obj.RotationZ = (float)lua.Translator.ToNumber(2);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int HasState( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Two arguments: the receiver plus the state name, as in obj:HasState("name").
		lua.CheckArgsCount(2);
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		System.String arg0 = lua.Translator.GetString(2);
		System.Boolean o = obj.HasState(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetCurrentStateGameObject( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Only the receiver is expected, so a script call with any extra argument fails this
		// count.
		lua.CheckArgsCount(1);
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		UnityEngine.GameObject o = obj.GetCurrentStateGameObject();
		lua.Translator.Push((UnityEngine.Object)o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetStateGameObject( KeraLua.LuaState L ) {
		// LuaGetTop gives the number of values on the stack, receiver included, so
		// obj:GetStateGameObject(1) yields 2.
		int count = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The Int32 check runs first, so an argument that would pass both checks goes to the int
		// overload.
		if(count == 2 && lua.Translator.CheckTypes(1, typeof(Game.UI.UIComponent.StateChangeable), typeof(System.Int32))) {
			Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
			// The cast from double truncates toward zero, so a number 2.9 that passes the check
			// selects index 2.
			System.Int32 arg0 = (System.Int32)NLua.LuaLib.LuaToNumber(L, 2);
			UnityEngine.GameObject o = obj.GetStateGameObject(arg0);
			lua.Translator.Push((UnityEngine.Object)o);
			return 1;
		}
		else if(count == 2 && lua.Translator.CheckTypes(1, typeof(Game.UI.UIComponent.StateChangeable), typeof(System.String))) {
			Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
			System.String arg0 = lua.Translator.GetString(2);
			UnityEngine.GameObject o = obj.GetStateGameObject(arg0);
			lua.Translator.Push((UnityEngine.Object)o);
			return 1;
		}
		else {
			// Any other shape, such as three values on the stack or a boolean second argument,
			// ends here and pushes nothing.
			NLua.LuaLib.LuaLError(L, "invalid arguments to method: Game.UI.UIComponent.StateChangeable.GetStateGameObject");
			return 0;
		}
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int IsRaycastLocationValid( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Three values: the receiver, a screen point read as Vector2, and the camera.
		lua.CheckArgsCount(3);
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		UnityEngine.Vector2 arg0 = lua.Translator.ToVector2(2);
		// The explicit cast lets a null result through and throws InvalidCastException for any
		// object that is not a Camera.
		UnityEngine.Camera arg1 = (UnityEngine.Camera)lua.Translator.ToAny(3);
		System.Boolean o = obj.IsRaycastLocationValid(arg0,arg1);
		lua.Translator.Push(o);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Align( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// Align takes no arguments beyond the receiver and returns 0 because it pushes no result.
		lua.CheckArgsCount(1);
		Game.UI.UIComponent.StateChangeable obj = lua.Translator.ToObject<Game.UI.UIComponent.StateChangeable>(1);
		obj.Align();
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq( KeraLua.LuaState L ) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		// A non-Unity operand becomes null here, and Unity's == also counts a destroyed object as
		// null, so both cases compare equal to nil-like values.
		UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		lua.Translator.Push(o);
		return 1;
	}
}
