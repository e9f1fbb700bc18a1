    /// <summary>
    /// Exposes Game.UI.UIComponent.KScrollPage to Lua. Regist hands a table of method callbacks and
    /// a table of property accessors to RegistLib under the type's full name, with KContainer's
    /// Type as the final argument. Every callback is a static native function that reads its inputs
    /// through the shared NorneLix.Lua.Inst translator, not through the L it receives, and uses L
    /// only for error reporting. Stack index 1 holds the component and index 2 holds any argument
    /// or new value. Each callback returns the number of values it pushed back to Lua.
    /// </summary>
    public class Game_UI_UIComponent_KScrollPageWrap
    {
		/// <summary>
		/// Type value that GetClassType pushes back; it is the same type that Regist passes to
		/// RegistLib.
		/// </summary>
		private static System.Type classType = typeof(Game.UI.UIComponent.KScrollPage);
        public static void Regist(NorneLix.Lua lua)
        {
            // Each entry pairs a Lua-visible name with the static callback that runs it. "New"
            // maps to a function that only raises an error, and "__eq" uses Lua's equality
            // metamethod name so that == between wrapped objects goes through Lua_Eq.
            LuaMethod[] luaMethods = new LuaMethod[] 
            {
				new LuaMethod("New", _CreateGame_UI_UIComponent_KScrollPage),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("OnBeginDrag", OnBeginDrag),
				new LuaMethod("OnDrag", OnDrag),
				new LuaMethod("OnEndDrag", OnEndDrag),
				new LuaMethod("ChangePage", ChangePage),
				new LuaMethod("__eq", Lua_Eq),
            };
            
            // Each field names a getter and a setter. IsMoving, IsDragging and onPageChanged get
            // null as setter, so no write accessor is registered for them. Direction, TotalPage
            // and Page convert through ToNumber in their setters, while the two flags use
            // ToBoolean.
            LuaField[] luaFields = new LuaField[] 
            {
				new LuaField("IsMoving", get_IsMoving, null),
				new LuaField("IsDragging", get_IsDragging, null),
				new LuaField("CreateDisplyerByCoroutine", get_CreateDisplyerByCoroutine, set_CreateDisplyerByCoroutine),
				new LuaField("Direction", get_Direction, set_Direction),
				new LuaField("Draggable", get_Draggable, set_Draggable),
				new LuaField("onPageChanged", get_onPageChanged, null),
				new LuaField("TotalPage", get_TotalPage, set_TotalPage),
				new LuaField("Page", get_Page, set_Page),
            };
            
            // The string is the type's full name, and the two tables supply every member Lua sees
            // for KScrollPage itself; KContainer is passed separately as the last argument.
            lua.RegistLib("Game.UI.UIComponent.KScrollPage", typeof(Game.UI.UIComponent.KScrollPage), luaMethods, luaFields,typeof(Game.UI.UIComponent.KContainer));
        }

		/// <summary>
		/// The attribute lets a static method be handed to native Lua as a callback under
		/// ahead-of-time compilation, and every callback in this class carries it. Calling New from
		/// Lua always ends in a Lua error, so Lua cannot create a KScrollPage through this table.
		/// </summary>
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        private static int _CreateGame_UI_UIComponent_KScrollPage(KeraLua.LuaState L)
        {
			NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.KScrollPage class does not have a constructor function");
			return 0;
        }

		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
		private static int GetClassType(KeraLua.LuaState L)
		{
			// Ignores every argument and pushes the cached Type as one result, so it behaves the
			// same whether or not Lua passes a self value.
			NorneLix.Lua.Inst.Translator.Push(classType);
			return 1;
		}
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_IsMoving(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            // Index 1 is the value being indexed, which ToObject converts to a KScrollPage before
            // the property read.
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            
			// A nil self is reported as a Lua error whose message names the property being read.
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index IsMoving on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.IsMoving);
            // The return value is the count of results left on the Lua stack: 1 for each getter, 0
            // for each setter and void method.
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_IsDragging(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index IsDragging on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.IsDragging);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_CreateDisplyerByCoroutine(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index CreateDisplyerByCoroutine on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.CreateDisplyerByCoroutine);
            return 1;
        }

		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_Direction(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index Direction on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.Direction);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_Draggable(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index Draggable on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.Draggable);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_onPageChanged(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index onPageChanged on a nil(c#) value");
			}
			
            // Events go through PushObject rather than Push. No setter is registered for this
            // field, so Lua can read the event object but cannot replace it.
            lua.Translator.PushObject(obj.onPageChanged);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_TotalPage(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index TotalPage on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.TotalPage);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_Page(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index Page on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.Page);
            return 1;
        }
		
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int set_CreateDisplyerByCoroutine(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            // The new value always comes from index 2, where the Lua assignment places it after
            // the object at index 1.
            obj.CreateDisplyerByCoroutine = lua.Translator.ToBoolean(2);
            return 0;
        }

		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int set_Direction(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            // The Lua number arrives as a double. The int cast truncates toward zero, and a C#
            // enum cast accepts any integer, so 1.7 stores member value 1 and an integer with no
            // declared member is stored unchanged.
            obj.Direction = (Game.UI.UIComponent.KScrollPage.KScrollPageDirection)(int)lua.Translator.ToNumber(2);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int set_Draggable(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            obj.Draggable = lua.Translator.ToBoolean(2);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int set_TotalPage(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            // Fractional counts truncate toward zero: 3.9 sets TotalPage to 3, and -0.5 sets it to
            // 0.
            obj.TotalPage = (int)lua.Translator.ToNumber(2);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int set_Page(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            // Page uses the same double-to-int truncation, so assigning 2.5 from Lua sets page 2.
            obj.Page = (int)lua.Translator.ToNumber(2);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int OnBeginDrag(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            // The expected count includes self, so a call from Lua passes the component and one
            // PointerEventData.
            lua.CheckArgsCount(2);
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            // ToAny returns an object. The explicit cast throws InvalidCastException if index 2
            // holds some other type, and a nil value passes through the cast as null.
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
            
            obj.OnBeginDrag(arg0);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int OnDrag(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            // Same two-argument shape as OnBeginDrag: component at index 1, event data at index 2,
            // cast the same way.
            lua.CheckArgsCount(2);
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
            
            obj.OnDrag(arg0);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int OnEndDrag(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            lua.CheckArgsCount(2);
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)lua.Translator.ToAny(2);
            
            obj.OnEndDrag(arg0);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int ChangePage(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            lua.CheckArgsCount(2);
            Game.UI.UIComponent.KScrollPage obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollPage>(1);
            // The page number is truncated like the Page setter, so ChangePage called with 4.8
            // passes 4.
            int arg0 = (int)lua.Translator.ToNumber(2);
            
            obj.ChangePage(arg0);
            return 0;
        }
        
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
		static int Lua_Eq(KeraLua.LuaState L)
		{
			NorneLix.Lua lua = NorneLix.Lua.Inst;
			lua.CheckArgsCount(2);
			// The as operator yields null for anything that is not a UnityEngine.Object, so two
			// non-Unity values both become null and compare equal.
			UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
			UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
			// This uses UnityEngine.Object's == overload, under which a destroyed object also
			// compares equal to null.
			bool o = obj1 == obj2;
			lua.Translator.Push(o);
			return 1;
		}
    }
