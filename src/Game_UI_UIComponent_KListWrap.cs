/// <summary>
/// Exposes Game.UI.UIComponent.KList to Lua. Regist builds a table of named methods and a table of
/// fields, where each field has a getter and an optional setter, and passes both to lua.RegistLib
/// under the type's full name with KContainer as the base type. Each static callback reads its
/// arguments from the Lua stack through the shared NorneLix.Lua.Inst translator, with slot 1
/// holding the KList instance. It then calls the matching KList member, pushes any result and
/// returns the number of values pushed. SetDirection and SetDataList choose between KList overloads
/// by argument count and argument types, and New only raises an error.
/// </summary>
public class Game_UI_UIComponent_KListWrap
{
	public Game_UI_UIComponent_KListWrap()
	{
	}

	/// <summary>
	/// Pushed as-is by GetClassType; Regist passes the type to RegistLib with its own typeof.
	/// </summary>
	private static System.Type classType = typeof(Game.UI.UIComponent.KList);

	/// <summary>
	/// The strings in both tables are the names Lua scripts use, so renaming an entry breaks any
	/// script that calls it by the old name.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateGame_UI_UIComponent_KList),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("GetResourceFromTemplate", GetResourceFromTemplate),
		new LuaMethod("SetPadding", SetPadding),
		new LuaMethod("SetGap", SetGap),
		new LuaMethod("SetDirection", SetDirection),
		new LuaMethod("SetDataList", SetDataList),
		new LuaMethod("DoLayout", DoLayout),
		new LuaMethod("RemoveItemAt", RemoveItemAt),
		new LuaMethod("RemoveAll", RemoveAll),
		new LuaMethod("RemoveItemRangle", RemoveItemRangle),
		new LuaMethod("get_Item", get_Item),
		new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each entry pairs a getter with a setter or null. ItemList, IsExecutingCoroutine, the
		// gaps and counts, SelectedItem and both events get no setter.
		LuaField[] fields = new LuaField[]{
		new LuaField("ItemList", get_ItemList, null),
		new LuaField("IsExecutingCoroutine", get_IsExecutingCoroutine, null),
		new LuaField("TopToBottomGap", get_TopToBottomGap, null),
		new LuaField("LeftToRightGap", get_LeftToRightGap, null),
		new LuaField("TopToBottomCount", get_TopToBottomCount, null),
		new LuaField("LeftToRightCount", get_LeftToRightCount, null),
		new LuaField("Padding", get_Padding, set_Padding),
		new LuaField("Direction", get_Direction, set_Direction),
		new LuaField("ItemSize", get_ItemSize, set_ItemSize),
		new LuaField("SelectedItem", get_SelectedItem, null),
		new LuaField("onSelectedIndexChanged", get_onSelectedIndexChanged, null),
		new LuaField("onItemClick", get_onItemClick, null),
		new LuaField("SelectedIndex", get_SelectedIndex, set_SelectedIndex),
		};

		// The final argument passes KContainer to RegistLib as the base type, alongside the KList
		// type and both tables.
		lua.RegistLib("Game.UI.UIComponent.KList", typeof(Game.UI.UIComponent.KList), methods, fields, typeof(Game.UI.UIComponent.KContainer));
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int _CreateGame_UI_UIComponent_KList(KeraLua.LuaState L)
	{
		// Lua scripts cannot build a KList through New; calling it raises a Lua error with this
		// message.
		NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.KList class does not have a constructor function");
		return 0;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		// Pushes the System.Type object itself, not a KList instance, as the single return value.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
	

	
	
	/// <summary>
	/// Field getter: slot 1 is the KList the field is read on. The getter pushes the property's
	/// value and returns 1. The getters that follow have the same shape and differ only in the
	/// property read and in the push call used.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_ItemList(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		// A null instance raises a Lua error that names the field being read.
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index ItemList on a nil(c#) value");
		}
		Lua_Inst.Translator.PushObject(returnValue.ItemList);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_IsExecutingCoroutine(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index IsExecutingCoroutine on a nil(c#) value");
		}
		Lua_Inst.Translator.Push(returnValue.IsExecutingCoroutine);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_TopToBottomGap(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index TopToBottomGap on a nil(c#) value");
		}
		Lua_Inst.Translator.Push(returnValue.TopToBottomGap);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftToRightGap(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index LeftToRightGap on a nil(c#) value");
		}
		Lua_Inst.Translator.Push(returnValue.LeftToRightGap);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_TopToBottomCount(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index TopToBottomCount on a nil(c#) value");
		}
		Lua_Inst.Translator.Push(returnValue.TopToBottomCount);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_LeftToRightCount(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index LeftToRightCount on a nil(c#) value");
		}
		Lua_Inst.Translator.Push(returnValue.LeftToRightCount);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Padding(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index Padding on a nil(c#) value");
		}
		// Padding, of type KListPadding, goes out through PushValue; set_Padding reads it back
		// with ToAny and a cast.
		Lua_Inst.Translator.PushValue(returnValue.Padding);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Direction(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index Direction on a nil(c#) value");
		}
		// The cast to System.Enum selects the enum overload of Push. set_Direction takes the value
		// back as a number.
		Lua_Inst.Translator.Push((System.Enum)returnValue.Direction);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_ItemSize(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index ItemSize on a nil(c#) value");
		}
		Lua_Inst.Translator.Push(returnValue.ItemSize);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_SelectedItem(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index SelectedItem on a nil(c#) value");
		}
		// The cast to UnityEngine.Object selects that Push overload for the selected item.
		Lua_Inst.Translator.Push((UnityEngine.Object)returnValue.SelectedItem);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_onSelectedIndexChanged(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index onSelectedIndexChanged on a nil(c#) value");
		}
		// Both event members are pushed with PushObject like ItemList, and neither has a setter
		// registered.
		Lua_Inst.Translator.PushObject(returnValue.onSelectedIndexChanged);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_onItemClick(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index onItemClick on a nil(c#) value");
		}
		Lua_Inst.Translator.PushObject(returnValue.onItemClick);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_SelectedIndex(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList returnValue = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		if(returnValue == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index SelectedIndex on a nil(c#) value");
		}
		Lua_Inst.Translator.Push(returnValue.SelectedIndex);
		return 1;
	}
		
	/// <summary>
	/// Field setter: slot 1 is the KList and slot 2 is the new value. It returns 0 because nothing
	/// is pushed.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Padding(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		
		Game.UI.UIComponent.KList obj = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		// ToAny returns an object, so the cast throws if slot 2 does not convert to KListPadding.
		obj.Padding = (Game.UI.UIComponent.KList.KListPadding)Lua_Inst.Translator.ToAny(2);
		return 0;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_Direction(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		
		Game.UI.UIComponent.KList obj = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		// The int cast truncates a fractional number, so 1.9 gives direction value 1. C# also
		// accepts an int that matches no named KListDirection member.
		obj.Direction = (Game.UI.UIComponent.KList.KListDirection)(int)Lua_Inst.Translator.ToNumber(2);
		return 0;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_ItemSize(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		
		Game.UI.UIComponent.KList obj = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		// ItemSize is a Vector2 in both directions: ToVector2 reads it here, and get_ItemSize
		// pushes it back.
		obj.ItemSize = (UnityEngine.Vector2)Lua_Inst.Translator.ToVector2(2);
		return 0;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int set_SelectedIndex(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Game.UI.UIComponent.KList obj = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		// A fractional index truncates toward zero, so 2.7 sets SelectedIndex to 2.
		obj.SelectedIndex = (System.Int32)Lua_Inst.Translator.ToNumber(2);
		return 0;
	}
	
	/// <summary>
	/// Method binding: CheckArgsCount(2) counts the KList in slot 1 plus the name string in slot 2.
	/// The GameObject that KList returns for that name is pushed as the result.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int GetResourceFromTemplate(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Lua_Inst.CheckArgsCount(2);
		Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		System.String name = Lua_Inst.Translator.GetString(2);
		UnityEngine.GameObject returnValue = context.GetResourceFromTemplate(name);
		Lua_Inst.Translator.Push(returnValue);
		return 1;
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int SetPadding(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		// Five slots: the instance plus four ints, passed to SetPadding in slot order 2 through 5.
		Lua_Inst.CheckArgsCount(5);
		Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		System .Int32 arg0 = (System .Int32 )Lua_Inst.Translator.ToNumber(2);
		System .Int32 arg1 = (System .Int32 )Lua_Inst.Translator.ToNumber(3);
		System .Int32 arg2 = (System .Int32 )Lua_Inst.Translator.ToNumber(4);
		System .Int32 arg3 = (System .Int32 )Lua_Inst.Translator.ToNumber(5);
		context.SetPadding(arg0, arg1, arg2, arg3);
		return 0;
		
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int SetGap(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		// Three slots: the instance plus two ints, passed to SetGap in slot order.
		Lua_Inst.CheckArgsCount(3);
		Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		System .Int32 arg0 = (System .Int32 )Lua_Inst.Translator.ToNumber(2);
		System .Int32 arg1 = (System .Int32 )Lua_Inst.Translator.ToNumber(3);
		context.SetGap(arg0, arg1);
		return 0;
		
	}
	/// <summary>
	/// The stack top gives the argument count, including the instance, and that count picks the
	/// overload. A count of 3 means a direction plus one int, and a count of 4 means a direction
	/// plus two ints. The direction number goes through int to KListDirection as in set_Direction.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int SetDirection(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		if(count == 3)
		{
			Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
			Game.UI.UIComponent.KList.KListDirection arg0 = (Game.UI.UIComponent.KList.KListDirection)(int)Lua_Inst.Translator.ToNumber(2);
			System .Int32 arg1 = (System .Int32 )Lua_Inst.Translator.ToNumber(3);
			context.SetDirection(arg0, arg1);
			return 0;
		}
		if(count == 4)
		{
			Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
			Game.UI.UIComponent.KList.KListDirection arg0 = (Game.UI.UIComponent.KList.KListDirection)(int)Lua_Inst.Translator.ToNumber(2);
			System .Int32 arg1 = (System .Int32 )Lua_Inst.Translator.ToNumber(3);
			System .Int32 arg2 = (System .Int32 )Lua_Inst.Translator.ToNumber(4);
			context.SetDirection(arg0, arg1, arg2);
			return 0;
		}
		
		// Reached for any other count, for example a call that passes only the direction.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Game.UI.UIComponent.KList.SetDirection");
		return 0;
		
	}
	/// <summary>
	/// Binds the two SetDataList overloads. Each callback argument may be an existing C# delegate
	/// or a Lua function, and a Lua function is wrapped in a C# lambda that calls back into Lua.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int SetDataList(KeraLua.LuaState L)
	{
		int count = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		// Both overloads take five slots, so CheckTypes decides between them by slot 2 (a Type or
		// a list); a callback slot takes a Lua function or a delegate. This form (type, list, int,
		// callback) is tried first, and the other runs only if it does not match.
		if(count == 5 && (Lua_Inst.Translator.CheckTypes(1, typeof(Game.UI.UIComponent.KList), typeof(System.Type), typeof(System.Collections.IList), typeof(System.Int32), typeof(object))))
		{
			Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
			System.Type arg0 = Lua_Inst.Translator.ToType(2);
			System.Collections.IList arg1 = Lua_Inst.Translator.ToObject<System.Collections.IList>(3);
			// Slot 4 is read with LuaToNumber directly on L, not through the translator, and then
			// truncated to int.
			System .Int32 arg2 = (System .Int32 )NLua.LuaLib.LuaToNumber(L, 4);
			System.Action arg3 = null;
			NLua.LuaTypes funcType4 = NLua.LuaLib.LuaType(L, 5);
			
			// Any value that is not a Lua function is taken as an existing delegate, and the cast
			// throws if that object is not a System.Action.
			if(funcType4 != NLua.LuaTypes.Function)
			{
				arg3 = (System.Action)Lua_Inst.Translator.ToObject(5);
			}
			else
			{
				// The lambda captures the LuaFunction reference for as long as KList holds the
				// Action. Invoking the Action calls the Lua function with no arguments.
				NorneLix.LuaFunction lua_func5 = Lua_Inst.Translator.ToFunction(5);						
				arg3 =  () =>
				        	{
				            	Lua_Inst.CallFunction(lua_func5);
				       		};
			}
			
			context.SetDataList(arg0, arg1, arg2, arg3);
			return 0;
		}
		if(count == 5 && (Lua_Inst.Translator.CheckTypes(1, typeof(Game.UI.UIComponent.KList), typeof(System.Collections.IList), typeof(object), typeof(System.Int32), typeof(object))))
		{
			Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
			System.Collections.IList arg0 = Lua_Inst.Translator.ToObject<System.Collections.IList>(2);
			System.Action<Game.UI.UIComponent.KListItem,System.Object> arg1 = null;
			NLua.LuaTypes funcType2 = NLua.LuaLib.LuaType(L, 3);
			
			// The item callback in slot 3 follows the same rule: a delegate is cast, and a Lua
			// function is wrapped.
			if(funcType2 != NLua.LuaTypes.Function)
			{
				arg1 = (System.Action<Game.UI.UIComponent.KListItem,System.Object>)Lua_Inst.Translator.ToObject(3);
			}
			else
			{
				NorneLix.LuaFunction lua_func3 = Lua_Inst.Translator.ToFunction(3);						
				// The wrapper forwards the KListItem and the data object to the Lua function in
				// that order.
				arg1 =  (param0, param1) =>
				        	{
				            	Lua_Inst.CallFunction(lua_func3, param0, param1);
				       		};
			}
			
			System .Int32 arg2 = (System .Int32 )NLua.LuaLib.LuaToNumber(L, 4);
			System.Action arg3 = null;
			NLua.LuaTypes funcType4 = NLua.LuaLib.LuaType(L, 5);
			
			if(funcType4 != NLua.LuaTypes.Function)
			{
				// The completion callback in slot 5 is handled exactly as in the first overload.
				arg3 = (System.Action)Lua_Inst.Translator.ToObject(5);
			}
			else
			{
				NorneLix.LuaFunction lua_func5 = Lua_Inst.Translator.ToFunction(5);						
				arg3 =  () =>
				        	{
				            	Lua_Inst.CallFunction(lua_func5);
				       		};
			}
			
			context.SetDataList(arg0, arg1, arg2, arg3);
			return 0;
		}
		
		// Reached when the count is not 5 or when slots 1 to 5 fit neither type pattern.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Game.UI.UIComponent.KList.SetDataList");
		return 0;
		
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int DoLayout(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		// The instance is the only argument, so the count is 1.
		Lua_Inst.CheckArgsCount(1);
		Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		context.DoLayout();
		return 0;
		
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int RemoveItemAt(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Lua_Inst.CheckArgsCount(2);
		Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		// A fractional index truncates toward zero, so 3.5 removes item 3.
		System .Int32 arg0 = (System .Int32 )Lua_Inst.Translator.ToNumber(2);
		context.RemoveItemAt(arg0);
		return 0;
		
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int RemoveAll(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Lua_Inst.CheckArgsCount(1);
		Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		context.RemoveAll();
		return 0;
		
	}
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int RemoveItemRangle(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		// The two ints in slots 2 and 3 are passed to KList.RemoveItemRangle in that order; KList
		// defines what they mean.
		Lua_Inst.CheckArgsCount(3);
		Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		System .Int32 arg0 = (System .Int32 )Lua_Inst.Translator.ToNumber(2);
		System .Int32 arg1 = (System .Int32 )Lua_Inst.Translator.ToNumber(3);
		context.RemoveItemRangle(arg0, arg1);
		return 0;
		
	}
	/// <summary>
	/// Exposes the KList indexer as a method: slot 2 is the index, and the KListItem at that
	/// position is pushed back.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int get_Item(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
		Lua_Inst.CheckArgsCount(2);
		Game.UI.UIComponent.KList context = Lua_Inst.Translator.ToObject<Game.UI.UIComponent.KList>(1);
		System .Int32 arg0 = (System .Int32 )Lua_Inst.Translator.ToNumber(2);
		Game.UI.UIComponent.KListItem returnValue = context[arg0];
		Lua_Inst.Translator.Push(returnValue);
		return 1;
		
	}

	/// <summary>
	/// Registered as __eq, so Lua's == on two wrapped objects calls this and pushes a boolean.
	/// </summary>
	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		NorneLix.Lua Lua_Inst = NorneLix.Lua.Inst;
        Lua_Inst.CheckArgsCount(2);
        UnityEngine.Object arg0 = Lua_Inst.Translator.ToObject(1) as UnityEngine.Object;
        UnityEngine.Object arg1 = Lua_Inst.Translator.ToObject(2) as UnityEngine.Object;
        // Both slots are cast with as, so any value that is not a UnityEngine.Object becomes null.
        // Two such values therefore compare equal. Unity's overloaded == also treats a destroyed
        // object as equal to null.
        bool o = arg0 == arg1;
        Lua_Inst.Translator.Push(o);
        return 1;
	}
}
