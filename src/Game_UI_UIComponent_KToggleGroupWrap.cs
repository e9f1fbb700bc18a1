    /// <summary>
    /// Exposes Game.UI.UIComponent.KToggleGroup to Lua, passing UnityEngine.UI.ToggleGroup's Type
    /// as the final argument to RegistLib. Lua can read and assign SelectedIndex and Visible, and
    /// can read the onSelectedIndexChanged and onUnSelectedIndexChanged events. It can also call
    /// GetChild, SetAllTogglesOff, RegisterToggle and UnregisterToggle. Each callback reads the
    /// group from stack index 1 and any argument from index 2 through the shared NorneLix.Lua.Inst
    /// translator. Numbers are truncated to int and objects are converted by explicit cast before
    /// the call reaches the component.
    /// </summary>
    public class Game_UI_UIComponent_KToggleGroupWrap
    {
		private static System.Type classType = typeof(Game.UI.UIComponent.KToggleGroup);
        public static void Regist(NorneLix.Lua lua)
        {
            LuaMethod[] luaMethods = new LuaMethod[] 
            {
				new LuaMethod("New", _CreateGame_UI_UIComponent_KToggleGroup),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetChild", GetChild),
				new LuaMethod("SetAllTogglesOff", SetAllTogglesOff),
				new LuaMethod("RegisterToggle", RegisterToggle),
				new LuaMethod("UnregisterToggle", UnregisterToggle),
				new LuaMethod("__eq", Lua_Eq),
            };
            
            // Both events are registered with null setters, so Lua can only read them;
            // SelectedIndex and Visible have both accessors.
            LuaField[] luaFields = new LuaField[] 
            {
				new LuaField("onSelectedIndexChanged", get_onSelectedIndexChanged, null),
				new LuaField("onUnSelectedIndexChanged", get_onUnSelectedIndexChanged, null),
				new LuaField("SelectedIndex", get_SelectedIndex, set_SelectedIndex),
				new LuaField("Visible", get_Visible, set_Visible),
            };
            
            lua.RegistLib("Game.UI.UIComponent.KToggleGroup", typeof(Game.UI.UIComponent.KToggleGroup), luaMethods, luaFields,typeof(UnityEngine.UI.ToggleGroup));
        }

		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        private static int _CreateGame_UI_UIComponent_KToggleGroup(KeraLua.LuaState L)
        {
			// New always raises a Lua error, so Lua cannot create a KToggleGroup through this
			// table.
			NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.KToggleGroup class does not have a constructor function");
			return 0;
        }

		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
		private static int GetClassType(KeraLua.LuaState L)
		{
			// Pushes the cached Type as one result without reading any argument.
			NorneLix.Lua.Inst.Translator.Push(classType);
			return 1;
		}
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_onSelectedIndexChanged(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index onSelectedIndexChanged on a nil(c#) value");
			}
			
            // The event object is pushed with PushObject. With no setter registered, Lua reads it
            // but cannot swap it for another.
            lua.Translator.PushObject(obj.onSelectedIndexChanged);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_onUnSelectedIndexChanged(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index onUnSelectedIndexChanged on a nil(c#) value");
			}
			
            // Same read-only handling as onSelectedIndexChanged, for the event named for
            // unselection.
            lua.Translator.PushObject(obj.onUnSelectedIndexChanged);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_SelectedIndex(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            
			if (obj == null)
			{
				// A nil self is reported as a Lua error naming SelectedIndex.
				NLua.LuaLib.LuaLError(L, "attempt to index SelectedIndex on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.SelectedIndex);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_Visible(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index Visible on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.Visible);
            return 1;
        }
		
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int set_SelectedIndex(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            // The double from Lua is truncated toward zero: 2.7 selects index 2, and -1.2 becomes
            // -1.
            obj.SelectedIndex = (int)lua.Translator.ToNumber(2);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int set_Visible(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            // Visible is set from ToBoolean on index 2.
            obj.Visible = lua.Translator.ToBoolean(2);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int GetChild(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            lua.CheckArgsCount(2);
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            // GetString reads the child name at index 2, and the GameObject from GetChild is
            // pushed back as the only result.
            System.String arg0 = lua.Translator.GetString(2);
            
            UnityEngine.GameObject o = obj.GetChild(arg0);
            lua.Translator.Push(o);
            return 1;
        }
        
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int SetAllTogglesOff(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            // Takes only the group, so the expected count is 1.
            lua.CheckArgsCount(1);
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            
            obj.SetAllTogglesOff();
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int RegisterToggle(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            lua.CheckArgsCount(2);
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            // ToAny's result is cast to KToggle. The cast throws InvalidCastException for any
            // other object type and lets nil through as null.
            Game.UI.UIComponent.KToggle arg0 = (Game.UI.UIComponent.KToggle)lua.Translator.ToAny(2);
            
            obj.RegisterToggle(arg0);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int UnregisterToggle(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            lua.CheckArgsCount(2);
            Game.UI.UIComponent.KToggleGroup obj = lua.Translator.ToObject<Game.UI.UIComponent.KToggleGroup>(1);
            // Takes the same KToggle argument as RegisterToggle, with the same cast and the same
            // treatment of nil.
            Game.UI.UIComponent.KToggle arg0 = (Game.UI.UIComponent.KToggle)lua.Translator.ToAny(2);
            
            obj.UnregisterToggle(arg0);
            return 0;
        }
        
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
		static int Lua_Eq(KeraLua.LuaState L)
		{
			NorneLix.Lua lua = NorneLix.Lua.Inst;
			lua.CheckArgsCount(2);
			UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
			UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
			// Non-Unity values turn into null under the as casts, so comparing two of them yields
			// true. Unity's == overload also treats a destroyed object as equal to null.
			bool o = obj1 == obj2;
			lua.Translator.Push(o);
			return 1;
		}
    }
