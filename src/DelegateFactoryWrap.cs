/*
 * Lets Lua scripts turn a Lua function into a C# delegate. Regist exposes one callback per
 * DelegateFactory method under the library name "DelegateFactory". Each of those callbacks takes
 * one argument, converts stack index 1 to a LuaFunction, passes it to the matching DelegateFactory
 * method and pushes the returned Delegate as its single result. The Lua name and the C# method are
 * tied only by the LuaNativeFunction inside each LuaMethod entry, so editing a string changes what
 * Lua calls, not which method runs. Clear takes no arguments and forwards to
 * DelegateFactory.Clear.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using UnityEngine;


public class DelegateFactoryWrap
{
    /// <summary>
    /// Computed once for the class and returned to Lua by GetClassType.
    /// </summary>
    private static System.Type classType = typeof(DelegateFactory);


    public static void Regist(NorneLix.Lua lua)
    {
        // Adding another delegate shape needs three pieces to agree: a DelegateFactory method, a
        // callback below, and an entry here. The array order does not follow the method order
        // below; for example, KScrollPage is listed here before KSlider.
        LuaMethod[] funcs = new LuaMethod[]{
            new LuaMethod("New", new LuaNativeFunction(_CreateDelegateFactory)),       
            new LuaMethod("GetClassType", new LuaNativeFunction(GetClassType)),
            new LuaMethod("Action_GameObject",new LuaNativeFunction(Action_GameObject)),  
            new LuaMethod("Action",new LuaNativeFunction(Action)),  
            new LuaMethod("UnityEngine_Events_UnityAction",new LuaNativeFunction(UnityEngine_Events_UnityAction)),  
            new LuaMethod("UnityAction_Game_UI_UIComponent_KButton",new LuaNativeFunction(UnityAction_Game_UI_UIComponent_KButton)),  
            new LuaMethod("UnityAction_Game_UI_UIComponent_KToggle_bool",new LuaNativeFunction(UnityAction_Game_UI_UIComponent_KToggle_bool)),  
            new LuaMethod("UnityAction_Game_UI_UIComponent_KToggleGroup_int",new LuaNativeFunction(UnityAction_Game_UI_UIComponent_KToggleGroup_int)),  
            new LuaMethod("UnityAction_Game_UI_UIComponent_KScrollPage",new LuaNativeFunction(UnityAction_Game_UI_UIComponent_KScrollPage)),  
            new LuaMethod("UnityAction_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData",new LuaNativeFunction(UnityAction_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData)),  
            new LuaMethod("UnityAction_Game_UI_UIComponent_KSlider_float",new LuaNativeFunction(UnityAction_Game_UI_UIComponent_KSlider_float)),  
            new LuaMethod("UnityAction_Game_UI_UIComponent_KList_int",new LuaNativeFunction(UnityAction_Game_UI_UIComponent_KList_int)),  
            new LuaMethod("UnityAction_Game_UI_UIComponent_KList_Game_UI_UIComponent_KListItem",new LuaNativeFunction(UnityAction_Game_UI_UIComponent_KList_Game_UI_UIComponent_KListItem)),  
            new LuaMethod("Clear",new LuaNativeFunction(Clear)),  
        };

        lua.RegistLib("DelegateFactory", typeof(DelegateFactory), funcs, null, null);
    }
    
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int _CreateDelegateFactory(KeraLua.LuaState L)
        {
            // Raised for every call to DelegateFactory.New, since Lua reaches the factory only
            // through these static callbacks.
            NLua.LuaLib.LuaLError(L, "DelegateFactory class does not have a constructor function");
            return 0;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int GetClassType(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
            mylua.Translator.Push(classType);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int Action_GameObject(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            // The single argument at index 1 is the Lua function that DelegateFactory receives as
            // a LuaFunction.
            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            System.Delegate o = DelegateFactory.Action_GameObject(arg0);
			// The result is typed only as System.Delegate and pushed as one value, matching return
			// 1.
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int Action(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            // Follows the same steps as Action_GameObject; only the DelegateFactory method called
            // differs.
            System.Delegate o = DelegateFactory.Action(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int UnityEngine_Events_UnityAction(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            // The LuaFunction is held only in this local, so anything that keeps it alive after
            // the call does so inside DelegateFactory.
            System.Delegate o = DelegateFactory.UnityEngine_Events_UnityAction(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int UnityAction_Game_UI_UIComponent_KButton(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            // The argument count is checked before the stack is read, so index 1 is the only slot
            // converted.
            System.Delegate o = DelegateFactory.UnityAction_Game_UI_UIComponent_KButton(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int UnityAction_Game_UI_UIComponent_KToggle_bool(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            System.Delegate o = DelegateFactory.UnityAction_Game_UI_UIComponent_KToggle_bool(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int UnityAction_Game_UI_UIComponent_KToggleGroup_int(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            // Each callback in this group passes exactly one value in and one out, so Lua sees a
            // function-to-delegate converter.
            System.Delegate o = DelegateFactory.UnityAction_Game_UI_UIComponent_KToggleGroup_int(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int UnityAction_Game_UI_UIComponent_KSlider_float(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            // Same conversion as the callbacks above; the delegate comes back as the call's only
            // return value.
            System.Delegate o = DelegateFactory.UnityAction_Game_UI_UIComponent_KSlider_float(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int UnityAction_Game_UI_UIComponent_KList_int(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            // The translator converts the Delegate on push; this callback does no type check on
            // what DelegateFactory returns.
            System.Delegate o = DelegateFactory.UnityAction_Game_UI_UIComponent_KList_int(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int UnityAction_Game_UI_UIComponent_KList_Game_UI_UIComponent_KListItem(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            // Same one-in, one-out pattern, with the function argument still read from index 1.
            System.Delegate o = DelegateFactory.UnityAction_Game_UI_UIComponent_KList_Game_UI_UIComponent_KListItem(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int UnityAction_Game_UI_UIComponent_KScrollPage(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            // Registered earlier in the funcs array than its position here suggests; the pairing
            // comes from the delegate, not the order.
            System.Delegate o = DelegateFactory.UnityAction_Game_UI_UIComponent_KScrollPage(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int UnityAction_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			mylua.CheckArgsCount(1);

            NorneLix.LuaFunction arg0 = mylua.Translator.ToFunction(1);
            // Identical steps to the other converters; only the target DelegateFactory method
            // changes.
            System.Delegate o = DelegateFactory.UnityAction_Game_UI_UIComponent_KButton_UnityEngine_EventSystems_PointerEventData(arg0);
			mylua.Translator.Push(o);
			return 1;
        }
        [MonoPInvokeCallback(typeof(LuaNativeFunction))]
        static int Clear(KeraLua.LuaState L)
        {
            NorneLix.Lua mylua = NorneLix.Lua.Inst;
			// Clear accepts no arguments and leaves nothing on the stack, hence return 0.
			mylua.CheckArgsCount(0);

            // Forwarded without arguments; what gets cleared is decided entirely inside
            // DelegateFactory.
            DelegateFactory.Clear();
			return 0;
        }

}
