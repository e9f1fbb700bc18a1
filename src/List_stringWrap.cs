/// <summary>
/// Exposes System.Collections.Generic.List&lt;string&gt; to Lua scripts as the library
/// "List_string". Regist pairs each Lua-visible name with a static native callback and passes that
/// table, together with the Capacity and Count properties, to RegistLib. Every callback follows the
/// same path: it takes the shared NorneLix.Lua.Inst, reads the list from stack slot 1 and any
/// further arguments from slot 2 onward, calls the matching List&lt;string&gt; member, and returns
/// how many values it pushed. Overloaded members are chosen by how many values are on the stack. A
/// Lua function passed where a delegate is expected is wrapped in a C# lambda that calls back into
/// Lua.
/// </summary>
public class List_stringWrap {
	public List_stringWrap() {
	}
	
	/// <summary>
	/// Type object that GetClassType pushes to Lua; it is the same type that Regist passes to
	/// RegistLib.
	/// </summary>
	private static System.Type classType = typeof(System.Collections.Generic.List<string>);
	
	/// <summary>
	/// The strings in the two tables are the names Lua code calls, so renaming an entry changes the
	/// script-facing API while the C# callback stays the same.
	/// </summary>
	public static void Regist(NorneLix.Lua lua) {
		// get_Item and set_Item are exposed as ordinary methods, so Lua reaches elements through
		// these calls with 0-based C# indices passed straight through: get_Item(list, 0) returns
		// the first element.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("New", new KeraLua.LuaNativeFunction(_CreateList_string)),
			new LuaMethod("GetClassType", new KeraLua.LuaNativeFunction(GetClassType)),
			new LuaMethod("Add", new KeraLua.LuaNativeFunction(Add)),
			new LuaMethod("AddRange", new KeraLua.LuaNativeFunction(AddRange)),
			new LuaMethod("AsReadOnly", new KeraLua.LuaNativeFunction(AsReadOnly)),
			new LuaMethod("BinarySearch", new KeraLua.LuaNativeFunction(BinarySearch)),
			new LuaMethod("Clear", new KeraLua.LuaNativeFunction(Clear)),
			new LuaMethod("Contains", new KeraLua.LuaNativeFunction(Contains)),
			new LuaMethod("CopyTo", new KeraLua.LuaNativeFunction(CopyTo)),
			new LuaMethod("Exists", new KeraLua.LuaNativeFunction(Exists)),
			new LuaMethod("Find", new KeraLua.LuaNativeFunction(Find)),
			new LuaMethod("FindAll", new KeraLua.LuaNativeFunction(FindAll)),
			new LuaMethod("FindIndex", new KeraLua.LuaNativeFunction(FindIndex)),
			new LuaMethod("FindLast", new KeraLua.LuaNativeFunction(FindLast)),
			new LuaMethod("FindLastIndex", new KeraLua.LuaNativeFunction(FindLastIndex)),
			new LuaMethod("ForEach", new KeraLua.LuaNativeFunction(ForEach)),
			new LuaMethod("GetEnumerator", new KeraLua.LuaNativeFunction(GetEnumerator)),
			new LuaMethod("GetRange", new KeraLua.LuaNativeFunction(GetRange)),
			new LuaMethod("IndexOf", new KeraLua.LuaNativeFunction(IndexOf)),
			new LuaMethod("Insert", new KeraLua.LuaNativeFunction(Insert)),
			new LuaMethod("InsertRange", new KeraLua.LuaNativeFunction(InsertRange)),
			new LuaMethod("LastIndexOf", new KeraLua.LuaNativeFunction(LastIndexOf)),
			new LuaMethod("Remove", new KeraLua.LuaNativeFunction(Remove)),
			new LuaMethod("RemoveAll", new KeraLua.LuaNativeFunction(RemoveAll)),
			new LuaMethod("RemoveAt", new KeraLua.LuaNativeFunction(RemoveAt)),
			new LuaMethod("RemoveRange", new KeraLua.LuaNativeFunction(RemoveRange)),
			new LuaMethod("Reverse", new KeraLua.LuaNativeFunction(Reverse)),
			new LuaMethod("Sort", new KeraLua.LuaNativeFunction(Sort)),
			new LuaMethod("ToArray", new KeraLua.LuaNativeFunction(ToArray)),
			new LuaMethod("TrimExcess", new KeraLua.LuaNativeFunction(TrimExcess)),
			new LuaMethod("TrueForAll", new KeraLua.LuaNativeFunction(TrueForAll)),
			new LuaMethod("get_Item", new KeraLua.LuaNativeFunction(get_Item)),
			new LuaMethod("set_Item", new KeraLua.LuaNativeFunction(set_Item)),
		};
		
		// Each field takes a getter and a setter. Count gets null as its setter, so Lua can read
		// it but not assign it, while Capacity can be both read and assigned.
		LuaField[] fields = new LuaField[] {
			new LuaField("Capacity", new KeraLua.LuaNativeFunction(get_Capacity), new KeraLua.LuaNativeFunction(set_Capacity)),
			new LuaField("Count", new KeraLua.LuaNativeFunction(get_Count), null),
		};
		
		// Registers the library under the Lua name "List_string", with System.Object as the final
		// type argument.
		lua.RegistLib("List_string", typeof(System.Collections.Generic.List<string>), methods, fields, typeof(System.Object));
	} 

	/// <summary>
	/// This attribute marks the method as a native callback, which ahead-of-time compiled builds
	/// require before a managed static method can be handed to Lua as a function pointer. Every
	/// callback below carries it.
	/// </summary>
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int _CreateList_string(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		// The constructor is chosen by argument count and type. No arguments gives an empty list.
		// One value that passes the Int32 check gives an empty list with that capacity, e.g.
		// New(16) yields Count 0 and Capacity 16. Any other single value that passes the
		// IEnumerable<string> check is copied into a new list. The Int32 test runs first, so a
		// number never reaches the enumerable branch.
		int argc = NLua.LuaLib.LuaGetTop(L);
		if(argc == 0) {
			System.Collections.Generic.List<string> obj = new System.Collections.Generic.List<string>();
			lua.Translator.PushObject(obj);
			return 1;
		}
		else if(argc == 1 && lua.Translator.CheckTypes(1, typeof(System.Int32))) {
			// ToNumber gives a double and the cast truncates it toward zero. A negative capacity
			// makes the List constructor throw ArgumentOutOfRangeException.
			int arg0 = (int)lua.Translator.ToNumber(1);
			System.Collections.Generic.List<string> obj = new System.Collections.Generic.List<string>(arg0);
			lua.Translator.PushObject(obj);
			return 1;
		}
		else if(argc == 1 && lua.Translator.CheckTypes(1, typeof(System.Collections.Generic.IEnumerable<string>))) {
			// The elements are copied at construction, so later changes to the source do not
			// appear in the new list.
			System.Collections.Generic.IEnumerable<string> arg0 = (System.Collections.Generic.IEnumerable<string>)lua.Translator.ToAny(1);
			System.Collections.Generic.List<string> obj = new System.Collections.Generic.List<string>(arg0);
			lua.Translator.PushObject(obj);
			return 1;
		}
		// Any other argument count or type, e.g. two arguments, ends here, and the error message
		// names the method that was called.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: List<string>.New");
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L) {
		// Pushes the cached Type rather than an instance, and reads nothing from the stack.
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int get_Capacity(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		
		// When slot 1 does not yield a list, this raises a Lua error with a readable message
		// instead of reading the property on null.
		if(obj == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index Capacity on a nil(c#) value");
		}
		// Capacity is the number of allocated slots and is always at least Count. After New(4) and
		// five Adds, Count is 5 and the standard List has grown Capacity by doubling to 8.
		lua.Translator.Push(obj.Capacity);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int get_Count(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		
		if(obj == null) {
			NLua.LuaLib.LuaLError(L, "attempt to index Count on a nil(c#) value");
		}
		// Count is the number of stored elements, and every get_Item and set_Item index must stay
		// below it.
		lua.Translator.Push(obj.Count);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int set_Capacity(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// Slot 2 holds the new value, truncated to int. A value below Count makes List throw
		// ArgumentOutOfRangeException, and a value equal to Count drops every unused slot.
		obj.Capacity = (int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Add(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// Slot 2 is read as the new element. List<string> accepts duplicates, so an equal string
		// already in the list does not stop the Add.
		string arg0 = lua.Translator.GetString(2);
		obj.Add(arg0);
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int AddRange(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// Slot 2 must hold an object implementing IEnumerable<string>, because the explicit cast
		// throws InvalidCastException for anything else. A null source makes AddRange throw
		// ArgumentNullException.
		System.Collections.Generic.IEnumerable<string> arg0 = (System.Collections.Generic.IEnumerable<string>)lua.Translator.ToAny(2);
		obj.AddRange(arg0);
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int AsReadOnly(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// The read-only wrapper is a view over the same list, so later Add or Remove calls on obj
		// show through it. The wrapper itself cannot change the list.
		System.Collections.ObjectModel.ReadOnlyCollection<string> o = obj.AsReadOnly();
		lua.Translator.PushObject(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int BinarySearch(KeraLua.LuaState L) {
		// Overloads by stack size, list included. With 2 values it searches using the default
		// comparer, with 3 it adds a comparer, and with 5 it searches a range given by index and
		// count, using a comparer. A stack of 4 matches none of these and ends in the error below.
		int argc = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		if(argc == 2) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			string arg0 = lua.Translator.GetString(2);
			// The list must already be sorted by the same ordering. A hit returns its index. A
			// miss returns the bitwise complement of the insertion point: searching "b" in
			// ["a","c"] gives ~1 = -2, so the insert position is -result - 1.
			int o = obj.BinarySearch(arg0);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 3) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			string arg0 = lua.Translator.GetString(2);
			// When ToAny yields null, BinarySearch falls back to the default string comparer.
			System.Collections.Generic.IComparer<string> arg1 = (System.Collections.Generic.IComparer<string>)lua.Translator.ToAny(3);
			int o = obj.BinarySearch(arg0,arg1);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 5) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			// Slot 2 is the start index and slot 3 the count, both 0-based and truncated. Index
			// plus count must not exceed Count, or List throws ArgumentException.
			int arg0 = (int)lua.Translator.ToNumber(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			string arg2 = lua.Translator.GetString(4);
			System.Collections.Generic.IComparer<string> arg3 = (System.Collections.Generic.IComparer<string>)lua.Translator.ToAny(5);
			int o = obj.BinarySearch(arg0,arg1,arg2,arg3);
			lua.Translator.Push(o);
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: List<string>.BinarySearch");
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Clear(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		obj.Clear();
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Contains(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		string arg0 = lua.Translator.GetString(2);
		bool o = obj.Contains(arg0);
		lua.Translator.Push(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int CopyTo(KeraLua.LuaState L) {
		// Overloads by stack size. With 2 values the whole list is copied into an array, and 3
		// adds the array start index. With 5, a count of elements is copied from a list index to
		// an array index. A stack of 4 is not accepted.
		int argc = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		if(argc == 2) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			// Elements are written into the array that ToArray returns for slot 2. That array must
			// have room for them, or CopyTo throws ArgumentException.
			string[] arg0 = lua.Translator.ToArray<string>(2);
			obj.CopyTo(arg0);
			return 0;
		}
		else if(argc == 3) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			string[] arg0 = lua.Translator.ToArray<string>(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			obj.CopyTo(arg0,arg1);
			return 0;
		}
		else if(argc == 5) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			// In the five-argument form the list index comes before the array, matching
			// List.CopyTo(index, array, arrayIndex, count). For example, (list, 1, arr, 0, 2)
			// copies list[1] and list[2] into arr[0] and arr[1].
			int arg0 = (int)lua.Translator.ToNumber(2);
			string[] arg1 = lua.Translator.ToArray<string>(3);
			int arg2 = (int)lua.Translator.ToNumber(4);
			int arg3 = (int)lua.Translator.ToNumber(5);
			obj.CopyTo(arg0,arg1,arg2,arg3);
			return 0;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: List<string>.CopyTo");
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Exists(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// The predicate comes from slot 2 in one of two ways: a Lua function is wrapped in a
		// lambda, and any other value is read as a C# Predicate<string>.
		System.Predicate<string> arg0 = null;
		NLua.LuaTypes funcType1 = NLua.LuaLib.LuaType(L,2);
		if(funcType1 != NLua.LuaTypes.Function)  {
			arg0 = lua.Translator.ToObject<System.Predicate<string>>(2);
		}
		else {
			NorneLix.LuaFunction func1 = lua.Translator.ToFunction(2);
			// The lambda calls the Lua function once per tested element, with that element as its
			// only argument. Its first result must be a boxed bool, because the unboxing cast
			// accepts nothing else, and a call with no results fails at index [0].
			arg0 = ( param0 ) =>
			{
				object[] objs1 = lua.CallFunction(func1,param0);
				return (System.Boolean)objs1[0];
			};
		}
		// Exists stops at the first element the predicate accepts and returns false for an empty
		// list.
		bool o = obj.Exists(arg0);
		lua.Translator.Push(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Find(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		System.Predicate<string> arg0 = null;
		NLua.LuaTypes funcType1 = NLua.LuaLib.LuaType(L,2);
		if(funcType1 != NLua.LuaTypes.Function)  {
			arg0 = lua.Translator.ToObject<System.Predicate<string>>(2);
		}
		else {
			NorneLix.LuaFunction func1 = lua.Translator.ToFunction(2);
			arg0 = ( param0 ) =>
			{
				object[] objs1 = lua.CallFunction(func1,param0);
				return (System.Boolean)objs1[0];
			};
		}
		// Find returns the first match, or null when nothing matches, and that null is what gets
		// pushed.
		string o = obj.Find(arg0);
		lua.Translator.Push(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int FindAll(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		System.Predicate<string> arg0 = null;
		NLua.LuaTypes funcType1 = NLua.LuaLib.LuaType(L,2);
		if(funcType1 != NLua.LuaTypes.Function)  {
			arg0 = lua.Translator.ToObject<System.Predicate<string>>(2);
		}
		else {
			NorneLix.LuaFunction func1 = lua.Translator.ToFunction(2);
			arg0 = ( param0 ) =>
			{
				object[] objs1 = lua.CallFunction(func1,param0);
				return (System.Boolean)objs1[0];
			};
		}
		// FindAll builds a new list holding the matches in order and pushes it as a separate
		// object, so changing it does not affect obj.
		System.Collections.Generic.List<string> o = obj.FindAll(arg0);
		lua.Translator.PushObject(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int FindIndex(KeraLua.LuaState L) {
		// Overloads by stack size. With 2 values the whole list is searched, and with 3 the search
		// starts at the index in slot 2. With 4 it searches the number of elements in slot 3,
		// starting at slot 2. The predicate is always the last argument and is read at that
		// position.
		int argc = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		if(argc == 2) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			System.Predicate<string> arg0 = null;
			NLua.LuaTypes funcType1 = NLua.LuaLib.LuaType(L,2);
			if(funcType1 != NLua.LuaTypes.Function)  {
				arg0 = lua.Translator.ToObject<System.Predicate<string>>(2);
			}
			else {
				NorneLix.LuaFunction func1 = lua.Translator.ToFunction(2);
				arg0 = ( param0 ) =>
				{
					object[] objs1 = lua.CallFunction(func1,param0);
					return (System.Boolean)objs1[0];
				};
			}
			// Pushes the 0-based index of the first match, or -1 when none matches.
			int o = obj.FindIndex(arg0);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 3) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			int arg0 = (int)lua.Translator.ToNumber(2);
			System.Predicate<string> arg1 = null;
			NLua.LuaTypes funcType2 = NLua.LuaLib.LuaType(L,3);
			if(funcType2 != NLua.LuaTypes.Function)  {
				arg1 = lua.Translator.ToObject<System.Predicate<string>>(3);
			}
			else {
				NorneLix.LuaFunction func2 = lua.Translator.ToFunction(3);
				arg1 = ( param0 ) =>
				{
					object[] objs2 = lua.CallFunction(func2,param0);
					return (System.Boolean)objs2[0];
				};
			}
			// Searches from arg0 to the end. An arg0 equal to Count is allowed and yields -1.
			int o = obj.FindIndex(arg0,arg1);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 4) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			int arg0 = (int)lua.Translator.ToNumber(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			System.Predicate<string> arg2 = null;
			NLua.LuaTypes funcType3 = NLua.LuaLib.LuaType(L,4);
			if(funcType3 != NLua.LuaTypes.Function)  {
				arg2 = lua.Translator.ToObject<System.Predicate<string>>(4);
			}
			else {
				NorneLix.LuaFunction func3 = lua.Translator.ToFunction(4);
				arg2 = ( param0 ) =>
				{
					object[] objs3 = lua.CallFunction(func3,param0);
					return (System.Boolean)objs3[0];
				};
			}
			// On ["a","bb","cc","d"], a start of 1 and a count of 2 with a predicate testing for
			// length 2 checks indices 1 and 2 and returns 1.
			int o = obj.FindIndex(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: List<string>.FindIndex");
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int FindLast(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		System.Predicate<string> arg0 = null;
		NLua.LuaTypes funcType1 = NLua.LuaLib.LuaType(L,2);
		if(funcType1 != NLua.LuaTypes.Function)  {
			arg0 = lua.Translator.ToObject<System.Predicate<string>>(2);
		}
		else {
			NorneLix.LuaFunction func1 = lua.Translator.ToFunction(2);
			arg0 = ( param0 ) =>
			{
				object[] objs1 = lua.CallFunction(func1,param0);
				return (System.Boolean)objs1[0];
			};
		}
		string o = obj.FindLast(arg0);
		lua.Translator.Push(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int FindLastIndex(KeraLua.LuaState L) {
		// Uses the same three stack sizes as FindIndex, but the scan runs backward from the index
		// argument toward the front.
		int argc = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		if(argc == 2) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			System.Predicate<string> arg0 = null;
			NLua.LuaTypes funcType1 = NLua.LuaLib.LuaType(L,2);
			if(funcType1 != NLua.LuaTypes.Function)  {
				arg0 = lua.Translator.ToObject<System.Predicate<string>>(2);
			}
			else {
				NorneLix.LuaFunction func1 = lua.Translator.ToFunction(2);
				arg0 = ( param0 ) =>
				{
					object[] objs1 = lua.CallFunction(func1,param0);
					return (System.Boolean)objs1[0];
				};
			}
			int o = obj.FindLastIndex(arg0);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 3) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			int arg0 = (int)lua.Translator.ToNumber(2);
			System.Predicate<string> arg1 = null;
			NLua.LuaTypes funcType2 = NLua.LuaLib.LuaType(L,3);
			if(funcType2 != NLua.LuaTypes.Function)  {
				arg1 = lua.Translator.ToObject<System.Predicate<string>>(3);
			}
			else {
				NorneLix.LuaFunction func2 = lua.Translator.ToFunction(3);
				arg1 = ( param0 ) =>
				{
					object[] objs2 = lua.CallFunction(func2,param0);
					return (System.Boolean)objs2[0];
				};
			}
			// Searches from arg0 down to index 0: with arg0 = 2 on ["x","y","x"] and a predicate
			// testing for "x", it returns 2.
			int o = obj.FindLastIndex(arg0,arg1);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 4) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			int arg0 = (int)lua.Translator.ToNumber(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			System.Predicate<string> arg2 = null;
			NLua.LuaTypes funcType3 = NLua.LuaLib.LuaType(L,4);
			if(funcType3 != NLua.LuaTypes.Function)  {
				arg2 = lua.Translator.ToObject<System.Predicate<string>>(4);
			}
			else {
				NorneLix.LuaFunction func3 = lua.Translator.ToFunction(4);
				arg2 = ( param0 ) =>
				{
					object[] objs3 = lua.CallFunction(func3,param0);
					return (System.Boolean)objs3[0];
				};
			}
			// Covers arg1 elements ending at arg0, so arg0 - arg1 + 1 must be at least 0. With
			// arg0 = 3 and arg1 = 2 it checks indices 3 and 2.
			int o = obj.FindLastIndex(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: List<string>.FindLastIndex");
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int ForEach(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// The action comes from slot 2: a Lua function is wrapped so that each element is passed
		// to it in list order, and any other value is read as a C# Action<string>.
		System.Action<string> arg0 = null;
		NLua.LuaTypes funcType1 = NLua.LuaLib.LuaType(L,2);
		if(funcType1 != NLua.LuaTypes.Function)  {
			arg0 = lua.Translator.ToObject<System.Action<string>>(2);
		}
		else {
			NorneLix.LuaFunction func1 = lua.Translator.ToFunction(2);
			arg0 = ( param0 ) =>
			{
				// The Lua function's results are collected but not used, since an Action returns
				// nothing.
				object[] objs1 = lua.CallFunction(func1,param0);
			};
		}
		obj.ForEach(arg0);
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int GetEnumerator(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// List<string>.Enumerator is a struct, and the cast to IEnumerator boxes a copy, so the
		// pushed object keeps its own position. Changing the list before enumeration ends makes
		// the next MoveNext throw InvalidOperationException.
		System.Collections.Generic.List<string>.Enumerator o = obj.GetEnumerator();
		lua.Translator.Push((System.Collections.IEnumerator)o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int GetRange(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);
		// Slot 2 is the start index and slot 3 the count. GetRange returns a new list with those
		// elements: (1, 2) on ["a","b","c"] gives ["b","c"].
		System.Collections.Generic.List<string> o = obj.GetRange(arg0,arg1);
		lua.Translator.PushObject(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int IndexOf(KeraLua.LuaState L) {
		// Overloads by stack size, with the item always in slot 2. With 2 values the whole list is
		// searched, with 3 the search starts at the index in slot 3, and with 4 it is also limited
		// to the count in slot 4.
		int argc = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		if(argc == 2) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			string arg0 = lua.Translator.GetString(2);
			// Elements are compared with the default string equality, and the first equal index or
			// -1 is pushed.
			int o = obj.IndexOf(arg0);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 3) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			string arg0 = lua.Translator.GetString(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			int o = obj.IndexOf(arg0,arg1);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 4) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			string arg0 = lua.Translator.GetString(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			int arg2 = (int)lua.Translator.ToNumber(4);
			// Searches arg2 elements from arg1: IndexOf("b", 1, 2) on ["b","a","b"] checks indices
			// 1 and 2 and returns 2.
			int o = obj.IndexOf(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: List<string>.IndexOf");
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Insert(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// The index is 0-based and may equal Count, which appends. Negative or larger values throw
		// ArgumentOutOfRangeException.
		int arg0 = (int)lua.Translator.ToNumber(2);
		string arg1 = lua.Translator.GetString(3);
		obj.Insert(arg0,arg1);
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int InsertRange(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		// The elements of slot 3 are inserted at arg0 in their enumeration order, with the same
		// cast and null rules as AddRange.
		System.Collections.Generic.IEnumerable<string> arg1 = (System.Collections.Generic.IEnumerable<string>)lua.Translator.ToAny(3);
		obj.InsertRange(arg0,arg1);
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int LastIndexOf(KeraLua.LuaState L) {
		// Uses the same stack sizes as IndexOf, but the search runs backward from the index in
		// slot 3.
		int argc = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		if(argc == 2) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			string arg0 = lua.Translator.GetString(2);
			int o = obj.LastIndexOf(arg0);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 3) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			string arg0 = lua.Translator.GetString(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			int o = obj.LastIndexOf(arg0,arg1);
			lua.Translator.Push(o);
			return 1;
		}
		else if(argc == 4) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			string arg0 = lua.Translator.GetString(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			int arg2 = (int)lua.Translator.ToNumber(4);
			// Covers arg2 elements ending at arg1 and scans downward: LastIndexOf("b", 2, 2) on
			// ["b","a","b"] checks indices 2 and 1 and returns 2.
			int o = obj.LastIndexOf(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: List<string>.LastIndexOf");
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Remove(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		string arg0 = lua.Translator.GetString(2);
		// Removes only the first equal element. When none is found it pushes false and leaves the
		// list unchanged.
		bool o = obj.Remove(arg0);
		lua.Translator.Push(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int RemoveAll(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		System.Predicate<string> arg0 = null;
		NLua.LuaTypes funcType1 = NLua.LuaLib.LuaType(L,2);
		if(funcType1 != NLua.LuaTypes.Function)  {
			arg0 = lua.Translator.ToObject<System.Predicate<string>>(2);
		}
		else {
			NorneLix.LuaFunction func1 = lua.Translator.ToFunction(2);
			arg0 = ( param0 ) =>
			{
				object[] objs1 = lua.CallFunction(func1,param0);
				return (System.Boolean)objs1[0];
			};
		}
		// Pushes the number of removed elements. The predicate is called once for each element.
		int o = obj.RemoveAll(arg0);
		lua.Translator.Push(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int RemoveAt(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		// The index is 0-based, and later elements shift down by one, so removing index 0 from
		// ["a","b"] leaves ["b"].
		obj.RemoveAt(arg0);
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int RemoveRange(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);
		// Slot 2 is the start index and slot 3 the count: (1, 2) on ["a","b","c","d"] leaves
		// ["a","d"].
		obj.RemoveRange(arg0,arg1);
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Reverse(KeraLua.LuaState L) {
		// A stack of 1 reverses the whole list. A stack of 3 reverses the count in slot 3 starting
		// at the index in slot 2: (1, 2) on ["a","b","c"] gives ["a","c","b"].
		int argc = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		if(argc == 1) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			obj.Reverse();
			return 0;
		}
		else if(argc == 3) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			int arg0 = (int)lua.Translator.ToNumber(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			obj.Reverse(arg0,arg1);
			return 0;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: List<string>.Reverse");
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int Sort(KeraLua.LuaState L) {
		// A stack of 1 sorts with the default string comparer, and 4 sorts a range with a
		// comparer. With 2, the second value is tested as a Comparison<string> before it is tested
		// as an IComparer<string>, so the order of those two branches decides which one runs when
		// a value passes both checks.
		int argc = NLua.LuaLib.LuaGetTop(L);
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		if(argc == 1) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			obj.Sort();
			return 0;
		}
		else if(argc == 2 && lua.Translator.CheckTypes(1,typeof(System.Collections.Generic.List<string>),typeof(System.Comparison<string>))) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			System.Comparison<string> arg0 = null;
			NLua.LuaTypes funcType2 = NLua.LuaLib.LuaType(L,2);
			if(funcType2 != NLua.LuaTypes.Function)  {
				// A value that is not a Lua function but passed the Comparison check is cast
				// directly to the delegate type.
				arg0 = (System.Comparison<string>)lua.Translator.ToObject(2);
			}
			else {
				NorneLix.LuaFunction func2 = lua.Translator.ToFunction(2);
				// The Lua function receives two elements and must return an Int32 as its first
				// result: negative when the first sorts earlier, zero when equal, positive
				// otherwise. The unboxing cast accepts only a boxed Int32.
				arg0 = ( param0, param1 ) =>
				{
					object[] objs2 = lua.CallFunction(func2,param0,param1);
					return (System.Int32)objs2[0];
				};
			}
			// List.Sort is not stable, so equal elements may change their relative order.
			obj.Sort(arg0);
			return 0;
		}
		else if(argc == 2 && lua.Translator.CheckTypes(1,typeof(System.Collections.Generic.List<string>),typeof(System.Collections.Generic.IComparer<string>))) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			System.Collections.Generic.IComparer<string> arg0 = lua.Translator.ToObject<System.Collections.Generic.IComparer<string>>(2);
			obj.Sort(arg0);
			return 0;
		}
		else if(argc == 4) {
			System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
			int arg0 = (int)lua.Translator.ToNumber(2);
			int arg1 = (int)lua.Translator.ToNumber(3);
			// Sorts arg1 elements starting at arg0. When ToAny yields null, the default comparer
			// is used.
			System.Collections.Generic.IComparer<string> arg2 = (System.Collections.Generic.IComparer<string>)lua.Translator.ToAny(4);
			obj.Sort(arg0,arg1,arg2);
			return 0;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: List<string>.Sort");
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int ToArray(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// ToArray makes a new array, so later list changes do not appear in it. The cast to
		// System.Array fixes which Push overload the compiler binds.
		string[] o = obj.ToArray();
		lua.Translator.Push((System.Array)o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int TrimExcess(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(1);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		// Shrinks Capacity to Count only when the list uses less than about 90% of its capacity;
		// otherwise the capacity is left as it is.
		obj.TrimExcess();
		return 0;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int TrueForAll(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
		System.Predicate<string> arg0 = null;
		NLua.LuaTypes funcType1 = NLua.LuaLib.LuaType(L,2);
		if(funcType1 != NLua.LuaTypes.Function)  {
			arg0 = lua.Translator.ToObject<System.Predicate<string>>(2);
		}
		else {
			NorneLix.LuaFunction func1 = lua.Translator.ToFunction(2);
			arg0 = ( param0 ) =>
			{
				object[] objs1 = lua.CallFunction(func1,param0);
				return (System.Boolean)objs1[0];
			};
		}
		// Returns true for an empty list, since no element fails the predicate, and stops at the
		// first element that fails.
		bool o = obj.TrueForAll(arg0);
		lua.Translator.Push(o);
		return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int get_Item(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
        // The index is 0-based and truncated from a Lua number, so Lua index 1 reaches the second
        // element. It must lie in 0..Count-1, or the indexer throws ArgumentOutOfRangeException.
        int index = (int)lua.Translator.ToNumber(2);
        string o = obj[index];
        lua.Translator.Push(o);
        return 1;
	}
	
	[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
	private static int set_Item(KeraLua.LuaState L) {
		NorneLix.Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		System.Collections.Generic.List<string> obj = lua.Translator.ToObject<System.Collections.Generic.List<string>>(1);
        int index = (int)lua.Translator.ToNumber(2);
        string val = lua.Translator.GetString(3);
        // Replaces an existing element only. Unlike Insert, an index equal to Count throws instead
        // of appending.
        obj[index] = val;
        return 0;
	}
}
