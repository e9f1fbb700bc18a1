    /// <summary>
    /// Exposes Game.UI.UIComponent.KSlider to Lua, passing UnityEngine.UI.Slider's Type as the
    /// final argument to RegistLib. Lua gets a GetChild method, a read-only onValueChanged event,
    /// and a Visible flag with both getter and setter, while New only raises an error. Each
    /// callback reads the slider from stack index 1 through NorneLix.Lua.Inst, uses L only for
    /// error reporting, and returns how many values it pushed.
    /// </summary>
    public class Game_UI_UIComponent_KSliderWrap
    {
		private static System.Type classType = typeof(Game.UI.UIComponent.KSlider);
        public static void Regist(NorneLix.Lua lua)
        {
            LuaMethod[] luaMethods = new LuaMethod[] 
            {
				new LuaMethod("New", _CreateGame_UI_UIComponent_KSlider),
				new LuaMethod("GetClassType", GetClassType),
				new LuaMethod("GetChild", GetChild),
				new LuaMethod("__eq", Lua_Eq),
            };
            
            LuaField[] luaFields = new LuaField[] 
            {
				new LuaField("onValueChanged", get_onValueChanged, null),
				new LuaField("Visible", get_Visible, set_Visible),
            };
            
            // Only KSlider's own members are listed here; the Slider type is handed over
            // separately as the last argument.
            lua.RegistLib("Game.UI.UIComponent.KSlider", typeof(Game.UI.UIComponent.KSlider), luaMethods, luaFields,typeof(UnityEngine.UI.Slider));
        }

		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        private static int _CreateGame_UI_UIComponent_KSlider(KeraLua.LuaState L)
        {
			// New always raises a Lua error, so Lua cannot create a KSlider through this table.
			NLua.LuaLib.LuaLError(L, "Game.UI.UIComponent.KSlider class does not have a constructor function");
			return 0;
        }

		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
		private static int GetClassType(KeraLua.LuaState L)
		{
			NorneLix.Lua.Inst.Translator.Push(classType);
			return 1;
		}
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_onValueChanged(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KSlider obj = lua.Translator.ToObject<Game.UI.UIComponent.KSlider>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index onValueChanged on a nil(c#) value");
			}
			
            // onValueChanged goes through PushObject. With no setter registered, Lua can read the
            // event but cannot replace it.
            lua.Translator.PushObject(obj.onValueChanged);
            return 1;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int get_Visible(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KSlider obj = lua.Translator.ToObject<Game.UI.UIComponent.KSlider>(1);
            
			if (obj == null)
			{
				NLua.LuaLib.LuaLError(L, "attempt to index Visible on a nil(c#) value");
			}
			
            lua.Translator.Push(obj.Visible);
            return 1;
        }
		
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int set_Visible(KeraLua.LuaState L)
        {
            NorneLix.Lua lua = NorneLix.Lua.Inst;
            Game.UI.UIComponent.KSlider obj = lua.Translator.ToObject<Game.UI.UIComponent.KSlider>(1);
            // The flag comes from index 2 through ToBoolean and is assigned straight to Visible.
            obj.Visible = lua.Translator.ToBoolean(2);
            return 0;
        }
		
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
        static int GetChild(KeraLua.LuaState L)
        {
			NorneLix.Lua lua = NorneLix.Lua.Inst;
            lua.CheckArgsCount(2);
            Game.UI.UIComponent.KSlider obj = lua.Translator.ToObject<Game.UI.UIComponent.KSlider>(1);
            // GetString reads the child name at index 2. The GameObject that GetChild returns is
            // pushed back as the single result.
            System.String arg0 = lua.Translator.GetString(2);
            
            UnityEngine.GameObject o = obj.GetChild(arg0);
            lua.Translator.Push(o);
            return 1;
        }
        
		[AOT.MonoPInvokeCallbackAttribute(typeof(KeraLua.LuaNativeFunction))]
		static int Lua_Eq(KeraLua.LuaState L)
		{
			NorneLix.Lua lua = NorneLix.Lua.Inst;
			lua.CheckArgsCount(2);
			UnityEngine.Object obj1 = lua.Translator.ToObject(1) as UnityEngine.Object;
			UnityEngine.Object obj2 = lua.Translator.ToObject(2) as UnityEngine.Object;
			// The as casts turn non-Unity values into null, so two such values compare equal.
			// Unity's == overload also makes a destroyed object equal to null.
			bool o = obj1 == obj2;
			lua.Translator.Push(o);
			return 1;
		}
    }
