/*
 * Exposes UnityEngine.UI.Image to Lua scripts. Regist hands lua.RegistLib a table of method
 * callbacks and a table of property getter/setter pairs under the name UnityEngine.UI.Image. Each
 * callback is a static native function. It ignores its LuaState parameter except to raise errors,
 * reads its inputs through the shared NorneLix.Lua.Inst translator, calls the matching Image
 * member or DOTween shortcut, and pushes any result back. The integer each callback returns is the
 * number of results it leaves on the Lua stack: 1 for getters, queries and tween starters, and 0
 * for setters and void calls. The callbacks are reachable from script only after Regist has run.
 */
using System;
using NorneLix;
using KeraLua;
using UnityEngine;
using AOT;
using DG.Tweening;

/// <summary>
/// Lua binding for UnityEngine.UI.Image. Every callback reads its arguments from the Lua stack of
/// the single NorneLix.Lua.Inst, with the Image instance at index 1 and any further values from index
/// 2.
/// </summary>
public class UnityEngine_UI_ImageWrap {
    /// <summary>
    /// Instances carry no state; every member the Lua side reaches is static.
    /// </summary>
    public UnityEngine_UI_ImageWrap() { }
    /// <summary>
    /// Evaluated once and pushed by GetClassType, so Lua receives the same Type object on every
    /// call.
    /// </summary>
    private static Type classType = typeof(UnityEngine.UI.Image);
        
    /// <summary>
    /// Only uses the lua parameter to call RegistLib; the callbacks it registers read
    /// NorneLix.Lua.Inst, not this argument.
    /// </summary>
    public static void Regist(NorneLix.Lua lua) {
        // The strings are the keys Lua code uses to reach each callback. __eq is the standard Lua
        // equality metamethod name and is mapped to Lua_Eq rather than to an Image method.
        LuaMethod[] regs = new LuaMethod[]{
    new LuaMethod("New", _CreateUnityEngine_UI_Image),
    new LuaMethod("GetClassType", GetClassType),
    new LuaMethod("OnBeforeSerialize", OnBeforeSerialize),
    new LuaMethod("OnAfterDeserialize", OnAfterDeserialize),
    new LuaMethod("SetNativeSize", SetNativeSize),
    new LuaMethod("CalculateLayoutInputHorizontal", CalculateLayoutInputHorizontal),
    new LuaMethod("CalculateLayoutInputVertical", CalculateLayoutInputVertical),
    new LuaMethod("IsRaycastLocationValid", IsRaycastLocationValid),
    new LuaMethod("DOColor", DOColor),
    new LuaMethod("DOFade", DOFade),
    new LuaMethod("DOFillAmount", DOFillAmount),
    new LuaMethod("DOGradientColor", DOGradientColor),
    new LuaMethod("DOBlendableColor", DOBlendableColor),
    new LuaMethod("__eq", Lua_Eq),
};

        // Each entry pairs a Lua key with a getter and an optional setter. The entries with a null
        // setter supply no write path, which covers the texture, border, pixel density and layout
        // values that Image computes rather than stores.
        LuaField[] fields = new LuaField[]{    
    new LuaField("sprite", get_sprite, set_sprite),
    new LuaField("overrideSprite", get_overrideSprite, set_overrideSprite),
    new LuaField("type", get_type, set_type),
    new LuaField("preserveAspect", get_preserveAspect, set_preserveAspect),
    new LuaField("fillCenter", get_fillCenter, set_fillCenter),
    new LuaField("fillMethod", get_fillMethod, set_fillMethod),
    new LuaField("fillAmount", get_fillAmount, set_fillAmount),
    new LuaField("fillClockwise", get_fillClockwise, set_fillClockwise),
    new LuaField("fillOrigin", get_fillOrigin, set_fillOrigin),
    new LuaField("eventAlphaThreshold", get_eventAlphaThreshold, set_eventAlphaThreshold),
    new LuaField("rotation", get_rotation, set_rotation),
    new LuaField("grey", get_grey, set_grey),
    new LuaField("spritePadding", get_spritePadding, set_spritePadding),
    new LuaField("overlayColor", get_overlayColor, set_overlayColor),
    new LuaField("alpha", get_alpha, set_alpha),
    new LuaField("mainTexture", get_mainTexture, null),
    new LuaField("hasBorder", get_hasBorder, null),
    new LuaField("pixelsPerUnit", get_pixelsPerUnit, null),
    new LuaField("minWidth", get_minWidth, null),
    new LuaField("preferredWidth", get_preferredWidth, null),
    new LuaField("flexibleWidth", get_flexibleWidth, null),
    new LuaField("minHeight", get_minHeight, null),
    new LuaField("preferredHeight", get_preferredHeight, null),
    new LuaField("flexibleHeight", get_flexibleHeight, null),
    new LuaField("layoutPriority", get_layoutPriority, null),
};

        // The final argument passes MaskableGraphic, Image's base class in Unity UI, as the parent
        // type for this library, alongside the method and field tables built above.
        lua.RegistLib("UnityEngine.UI.Image", typeof(UnityEngine.UI.Image), regs, fields, typeof(UnityEngine.UI.MaskableGraphic));
    }
    
    /// <summary>
    /// Backs the New key. Instead of creating an Image, it raises a Lua error with the message
    /// below. The return 0 is only reached if LuaLError returns to the caller.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int _CreateUnityEngine_UI_Image(KeraLua.LuaState L) {
        NLua.LuaLib.LuaLError(L, "UnityEngine.UI.Image class does not have a constructor function");
        return 0;
    }
    
    /// <summary>
    /// Pushes the cached classType and reports one result. It reads nothing from the stack, so it
    /// gives the same answer whether or not an instance is passed.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int GetClassType(KeraLua.LuaState L) {
        NorneLix.Lua.Inst.Translator.Push(classType);
        return 1;
    }
    
    /// <summary>
    /// Every getter has this shape: convert index 1 to an Image, raise a Lua error naming the
    /// property if that gives null, then push the value and report one result. The null test uses
    /// UnityEngine.Object's overloaded ==, so an Image destroyed on the Unity side fails the test
    /// just as nil does.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_sprite(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index sprite on a nil(c#) value");
        }
        self.Translator.Push(obj.sprite);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_overrideSprite(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index overrideSprite on a nil(c#) value");
        }
        self.Translator.Push(obj.overrideSprite);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_type(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index type on a nil(c#) value");
        }
        self.Translator.Push(obj.type);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_preserveAspect(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index preserveAspect on a nil(c#) value");
        }
        self.Translator.Push(obj.preserveAspect);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_fillCenter(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index fillCenter on a nil(c#) value");
        }
        self.Translator.Push(obj.fillCenter);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_fillMethod(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index fillMethod on a nil(c#) value");
        }
        self.Translator.Push(obj.fillMethod);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_fillAmount(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index fillAmount on a nil(c#) value");
        }
        self.Translator.Push(obj.fillAmount);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_fillClockwise(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index fillClockwise on a nil(c#) value");
        }
        self.Translator.Push(obj.fillClockwise);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_fillOrigin(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index fillOrigin on a nil(c#) value");
        }
        self.Translator.Push(obj.fillOrigin);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_eventAlphaThreshold(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index eventAlphaThreshold on a nil(c#) value");
        }
        self.Translator.Push(obj.eventAlphaThreshold);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_rotation(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index rotation on a nil(c#) value");
        }
        self.Translator.Push(obj.rotation);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_grey(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index grey on a nil(c#) value");
        }
        self.Translator.Push(obj.grey);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_spritePadding(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index spritePadding on a nil(c#) value");
        }
        self.Translator.Push(obj.spritePadding);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_overlayColor(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index overlayColor on a nil(c#) value");
        }
        self.Translator.Push(obj.overlayColor);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_alpha(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index alpha on a nil(c#) value");
        }
        self.Translator.Push(obj.alpha);
        return 1;
    }
    
    /// <summary>
    /// Read-only from Lua, like the other getters below it, because the field table gives them no
    /// setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_mainTexture(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index mainTexture on a nil(c#) value");
        }
        self.Translator.Push(obj.mainTexture);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_hasBorder(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index hasBorder on a nil(c#) value");
        }
        self.Translator.Push(obj.hasBorder);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_pixelsPerUnit(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index pixelsPerUnit on a nil(c#) value");
        }
        self.Translator.Push(obj.pixelsPerUnit);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_minWidth(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index minWidth on a nil(c#) value");
        }
        self.Translator.Push(obj.minWidth);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_preferredWidth(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index preferredWidth on a nil(c#) value");
        }
        self.Translator.Push(obj.preferredWidth);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_flexibleWidth(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index flexibleWidth on a nil(c#) value");
        }
        self.Translator.Push(obj.flexibleWidth);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_minHeight(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index minHeight on a nil(c#) value");
        }
        self.Translator.Push(obj.minHeight);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_preferredHeight(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index preferredHeight on a nil(c#) value");
        }
        self.Translator.Push(obj.preferredHeight);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_flexibleHeight(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index flexibleHeight on a nil(c#) value");
        }
        self.Translator.Push(obj.flexibleHeight);
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int get_layoutPriority(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        if (obj == null) {
           NLua.LuaLib.LuaLError(L, "attempt to index layoutPriority on a nil(c#) value");
        }
        self.Translator.Push(obj.layoutPriority);
        return 1;
    }
    
    /// <summary>
    /// Setters read the Image from index 1 and the new value from index 2, assign it directly, and
    /// leave no results on the stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_sprite(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        // ToAny returns a plain object that is cast to Sprite. A Lua value that converts to some
        // other C# type makes the cast throw InvalidCastException, while a null result assigns
        // null to sprite.
        obj.sprite =(UnityEngine.Sprite)self.Translator.ToAny(2);
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_overrideSprite(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.overrideSprite =(UnityEngine.Sprite)self.Translator.ToAny(2);
        return 0;
    }
    
    /// <summary>
    /// Enums arrive as Lua numbers. The double-to-enum cast truncates toward zero, so 1.9 becomes
    /// 1, and any integer value is stored even if Image.Type defines no member for it.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_type(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.type =(UnityEngine.UI.Image.Type)self.Translator.ToNumber(2);
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_preserveAspect(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.preserveAspect =self.Translator.ToBoolean(2);
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_fillCenter(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.fillCenter =self.Translator.ToBoolean(2);
        return 0;
    }
    
    /// <summary>
    /// Same number-to-enum conversion as set_type, applied to FillMethod.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_fillMethod(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.fillMethod =(UnityEngine.UI.Image.FillMethod)self.Translator.ToNumber(2);
        return 0;
    }
    
    /// <summary>
    /// Narrowed from the translator's number to float. Unity's Image clamps fillAmount to the range
    /// 0 to 1, so writing 1.5 stores 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_fillAmount(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.fillAmount =(System.Single)self.Translator.ToNumber(2);
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_fillClockwise(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.fillClockwise =self.Translator.ToBoolean(2);
        return 0;
    }
    
    /// <summary>
    /// The Int32 cast truncates toward zero: 2.7 becomes origin 2, and -0.5 becomes 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_fillOrigin(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.fillOrigin =(System.Int32)self.Translator.ToNumber(2);
        return 0;
    }
    
    /// <summary>
    /// Same float narrowing as set_fillAmount, but the value is assigned without any clamping in
    /// this wrapper.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_eventAlphaThreshold(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.eventAlphaThreshold =(System.Single)self.Translator.ToNumber(2);
        return 0;
    }
    
    /// <summary>
    /// Same number-to-enum conversion as set_type, applied to Image.Rotation.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_rotation(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.rotation =(UnityEngine.UI.Image.Rotation)self.Translator.ToNumber(2);
        return 0;
    }
    
    /// <summary>
    /// The Lua value is converted through the translator's ToBoolean before assignment.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_grey(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.grey =self.Translator.ToBoolean(2);
        return 0;
    }
    
    /// <summary>
    /// Uses the translator's dedicated Vector4 conversion instead of ToAny plus a cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_spritePadding(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.spritePadding =self.Translator.ToVector4(2);
        return 0;
    }
    
    /// <summary>
    /// Uses the translator's dedicated Color conversion, the same one DOColor and DOBlendableColor
    /// use for their end colors.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_overlayColor(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.overlayColor =self.Translator.ToColor(2);
        return 0;
    }
    
    /// <summary>
    /// Same float narrowing as the other numeric setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int set_alpha(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.alpha =(System.Single)self.Translator.ToNumber(2);
        return 0;
    }
    
    /// <summary>
    /// The void wrappers pass 1 to CheckArgsCount, a count that covers only the Image itself. Lua
    /// therefore calls them as img:Method() with no extra arguments, and they report no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int OnBeforeSerialize(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(1);
        
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.OnBeforeSerialize();
        return 0;
    }
    
    /// <summary>
    /// Calls Image's deserialization hook directly; it gets the same argument-count check as
    /// OnBeforeSerialize.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int OnAfterDeserialize(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(1);
        
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.OnAfterDeserialize();
        return 0;
    }
    
    /// <summary>
    /// Unity resizes the Image's RectTransform to the current sprite's pixel size; nothing is
    /// pushed back.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int SetNativeSize(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(1);
        
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.SetNativeSize();
        return 0;
    }
    
    /// <summary>
    /// The horizontal and vertical layout calls are separate entries, so Lua invokes each one on
    /// its own.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int CalculateLayoutInputHorizontal(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(1);
        
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.CalculateLayoutInputHorizontal();
        return 0;
    }
    
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int CalculateLayoutInputVertical(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(1);
        
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        obj.CalculateLayoutInputVertical();
        return 0;
    }
    
    /// <summary>
    /// Expects three stack values: the Image, a screen position at index 2 read as a Vector2, and a
    /// camera at index 3. It pushes Unity's boolean answer for whether that point accepts the
    /// raycast.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int IsRaycastLocationValid(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(3);
        var obj = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        var _screenpos = self.Translator.ToVector2(2);
        // Cast from ToAny, so a value that converts to a non-Camera object throws
        // InvalidCastException before the query runs.
        var _eventCamera = (UnityEngine.Camera)self.Translator.ToAny(3);
        var ret = obj.IsRaycastLocationValid(_screenpos, _eventCamera);
        self.Translator.Push(ret);
        return 1;
    }
    
    /// <summary>
    /// Implements the __eq metamethod for two stack values. It converts both to UnityEngine.Object
    /// and compares them with Unity's equality, so the result follows Unity's rules rather than
    /// Lua's raw identity.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int Lua_Eq(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(2);
        // The as operator turns any object that is not a UnityEngine.Object into null instead of
        // throwing. A plain C# object compared with nil therefore yields true.
        var lhs = self.Translator.ToObject(1) as UnityEngine.Object;
        var rhs = self.Translator.ToObject(2) as UnityEngine.Object;
        // Both operands are statically typed UnityEngine.Object, so Unity's overloaded == runs.
        // Two references to the same Image give true, and a destroyed Image compared with nil also
        // gives true.
        bool ret = lhs == rhs;
        self.Translator.Push(ret);
        return 1;
    }

    /// <summary>
    /// Starts a DOTween color tween on the Image toward endValue over duration seconds; for
    /// example, a duration of 0.5 animates for half a second. The extension method is called in
    /// static form, which is equivalent to target.DOColor(endValue, duration).
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int DOColor(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(3);
        var target = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        var endValue = self.Translator.ToColor(2);
        var duration = (System.Single)self.Translator.ToNumber(3);
        var t = DG.Tweening.ShortcutExtensions46.DOColor(target,endValue,duration);
        // Pushed with PushObject instead of the Push used by the getters, so Lua receives the
        // tween object itself and later calls can work on it.
        self.Translator.PushObject(t);
        return 1;
    }
    
    /// <summary>
    /// endValue is the target alpha: 0 fades the Image to fully transparent and 1 to fully opaque,
    /// over duration seconds.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int DOFade(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(3);
        var target = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        var endValue = (System.Single)self.Translator.ToNumber(2);
        var duration = (System.Single)self.Translator.ToNumber(3);
        var t = DG.Tweening.ShortcutExtensions46.DOFade(target,endValue,duration);
        self.Translator.PushObject(t);
        return 1;
    }
    
    /// <summary>
    /// Tweens the Image's fillAmount toward endValue; with endValue 1 and duration 2, the fill
    /// grows to full over two seconds.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int DOFillAmount(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(3);
        var target = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        var endValue = (System.Single)self.Translator.ToNumber(2);
        var duration = (System.Single)self.Translator.ToNumber(3);
        var t = DG.Tweening.ShortcutExtensions46.DOFillAmount(target,endValue,duration);
        self.Translator.PushObject(t);
        return 1;
    }
    
    /// <summary>
    /// The Gradient arrives through ToAny and a cast, unlike the end colors elsewhere, which come
    /// through ToColor. A value that converts to a non-Gradient object throws InvalidCastException.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int DOGradientColor(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(3);
        var target = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        var gradient = (UnityEngine.Gradient)self.Translator.ToAny(2);
        var duration = (System.Single)self.Translator.ToNumber(3);
        var t = DG.Tweening.ShortcutExtensions46.DOGradientColor(target,gradient,duration);
        self.Translator.PushObject(t);
        return 1;
    }
    
    /// <summary>
    /// DOTween's blendable variant changes the color by relative steps, so several blendable color
    /// tweens on the same Image can run at once, which plain DOColor tweens do not do.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    static int DOBlendableColor(KeraLua.LuaState L) {
        var self = NorneLix.Lua.Inst;
        self.CheckArgsCount(3);
        var target = self.Translator.ToObject<UnityEngine.UI.Image>(1);
        var endValue = self.Translator.ToColor(2);
        var duration = (System.Single)self.Translator.ToNumber(3);
        var t = DG.Tweening.ShortcutExtensions46.DOBlendableColor(target,endValue,duration);
        self.Translator.PushObject(t);
        return 1;
    }
}
