    /// <summary>
    /// Exposes Game.UI.UIComponent.KScrollView to Lua. Regist passes RegistLib the type's full
    /// name, the ResetContentPosition and AdjustContentPosition methods plus New, GetClassType and
    /// __eq, and a Direction property and a read-only ScrollRect property, with KContainer's Type
    /// as the final argument. Each callback reads the component from stack index 1 and any argument
    /// from index 2 through the shared NorneLix.Lua.Inst translator, and returns how many values it
    /// pushed.
    /// </summary>
    public class Game_UI_UIComponent_KScrollViewWrap
    {
		private static System.Type classType = typeof(Game.UI.UIComponent.KScrollView);
        public static void Regist(NorneLix.Lua lua)
        {
            LuaMethod[] luaMethods = new LuaMethod[] 
            {
				new LuaMethod("New", _CreateGame_UI_UIComponent_KScrollView),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("ResetContentPosition", ResetContentPosition),
				new LuaMethod("AdjustContentPosition", AdjustContentPosition),
				new LuaMethod("__eq", Lua_Eq),
            };
            
            LuaField[] luaFields = new LuaField[] 
            {
				new LuaField("Direction", get_Direction, set_Direction),
				new LuaField("ScrollRect", get_ScrollRect, null),
            };
            
            lua.RegistLib("Game.UI.UIComponent.KScrollView", typeof(Game.UI.UIComponent.KScrollView), luaMethods, luaFields,typeof(Game.UI.UIComponent.KContainer));
        }

		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        private static int _CreateGame_UI_UIComponent_KScrollView(KeraLua.LuaState L)
        {
			// New always raises a Lua error, so Lua cannot create a KScrollView through this
			// table.
			NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.KScrollView class does not have a constructor function");
			return 0;
        }

		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
		private static int GetClassType(KeraLua.LuaState L)
		{
			NorneLix.Lua.Inst.Translator.Push(classType);
			return 1;
		}
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_Direction(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollView obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollView>(1);
            
			if (obj == null)
			{
				// A nil self is reported as a Lua error naming Direction.
				NLua.LuaLib.LuaLError(L, "attempt to index Direction on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.Direction);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_ScrollRect(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollView obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollView>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index ScrollRect on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.ScrollRect);
            return 1;
        }
		
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int set_Direction(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KScrollView obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollView>(1);
            // Truncated to int and then cast to KScrollViewDirection. An enum cast accepts any
            // integer, so 0.9 becomes member value 0 and undeclared values are stored unchanged.
            obj.Direction = (Game.UI.UIComponent.KScrollView.KScrollViewDirection)(int)lua.Translator.ToNumber(2);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int ResetContentPosition(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            // Takes only the component, so the expected count is 1.
            lua.CheckArgsCount(1);
            Game.UI.UIComponent.KScrollView obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollView>(1);
            
            obj.ResetContentPosition();
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int AdjustContentPosition(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            lua.CheckArgsCount(2);
            Game.UI.UIComponent.KScrollView obj = lua.Translator.ToObject<Game.UI.UIComponent.KScrollView>(1);
            // Lua numbers are doubles, and narrowing to float can drop precision on very large or
            // finely fractional values.
            float arg0 = (float)lua.Translator.ToNumber(2);
            
            obj.AdjustContentPosition(arg0);
            return 0;
        }
        
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
		static int Lua_Eq(KeraLua.LuaState L)
		{
			NorneLix.Lua lua = NorneLix.Lua.Inst;
			lua.CheckArgsCount(2);
			UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
			UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
			// Non-Unity values become null under the as casts above, so two of them compare equal.
			// Unity's == overload also treats a destroyed object as equal to null.
			bool o = obj1 == obj2;
			lua.Translator.Push(o);
			return 1;
		}
    }
