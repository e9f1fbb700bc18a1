/*
 * Exposes Unity's Matrix4x4 struct to Lua scripts. Regist hands a table of named native callbacks
 * and a table of getter/setter pairs to RegistLib under the name "UnityEngine.Matrix4x4". Each
 * callback reads its arguments by stack slot through the shared Lua.Inst translator and pushes its
 * results back. For instance-style calls, the matrix itself sits in slot 1. Because the matrix is
 * a value type, every mutator edits a local copy and then writes it back into slot 1 with
 * SetValue. Argument counts are enforced either by CheckArgsCount or, for overloaded calls, by
 * branching on LuaGetTop.
 */
using System;
using AOT;
using NLua;
using KeraLua;
using NorneLix;
using Lua = NorneLix.Lua;
public class Matrix4x4Wrap {
	/// <summary>
	/// The Type object that GetClassType pushes; it is the same type Regist passes to RegistLib.
	/// </summary>
	private static Type classType = typeof(UnityEngine.Matrix4x4);
	/// <summary>
	/// Builds the method and field lookup tables and registers them in one call; nothing here
	/// touches the Lua stack.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		// Each entry pairs a script-visible name with the callback that runs for it. The
		// double-underscore names (__tostring, __mul, __eq) are Lua metamethod keys, so they fire
		// on tostring(m), m * x and m == n rather than by explicit call.
		var methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateMatrix4x4),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("get_Item", get_Item),
			new LuaMethod("set_Item", set_Item),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("Inverse", Inverse),
			new LuaMethod("Transpose", Transpose),
			new LuaMethod("Determinant", Determinant),
			new LuaMethod("GetColumn", GetColumn),
			new LuaMethod("GetRow", GetRow),
			new LuaMethod("SetColumn", SetColumn),
			new LuaMethod("SetRow", SetRow),
			new LuaMethod("MultiplyPoint", MultiplyPoint),
			new LuaMethod("MultiplyPoint3x4", MultiplyPoint3x4),
			new LuaMethod("MultiplyVector", MultiplyVector),
			new LuaMethod("Scale", Scale),
			new LuaMethod("SetTRS", SetTRS),
			new LuaMethod("TRS", TRS),
			new LuaMethod("ToString", ToString),
			new LuaMethod("Ortho", Ortho),
			new LuaMethod("Perspective", Perspective),
			new LuaMethod("__tostring", LuaToString),
			new LuaMethod("__mul", Lua_Mul),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		// Each entry pairs a getter with a setter, and a null setter leaves the property read-only
		// from Lua. The sixteen element entries run column by column (m00, m10, m20, m30, then m01
		// and so on), which is the same order as Unity's flat indices 0 to 15.
		var fields = new LuaField[]
		{
			new LuaField("m00", get_m00, set_m00),
			new LuaField("m10", get_m10, set_m10),
			new LuaField("m20", get_m20, set_m20),
			new LuaField("m30", get_m30, set_m30),
			new LuaField("m01", get_m01, set_m01),
			new LuaField("m11", get_m11, set_m11),
			new LuaField("m21", get_m21, set_m21),
			new LuaField("m31", get_m31, set_m31),
			new LuaField("m02", get_m02, set_m02),
			new LuaField("m12", get_m12, set_m12),
			new LuaField("m22", get_m22, set_m22),
			new LuaField("m32", get_m32, set_m32),
			new LuaField("m03", get_m03, set_m03),
			new LuaField("m13", get_m13, set_m13),
			new LuaField("m23", get_m23, set_m23),
			new LuaField("m33", get_m33, set_m33),
			new LuaField("inverse", get_inverse, null),
			new LuaField("transpose", get_transpose, null),
			new LuaField("isIdentity", get_isIdentity, null),
			new LuaField("determinant", get_determinant, null),
			new LuaField("zero", get_zero, null),
			new LuaField("identity", get_identity, null),
		};
		
		// The final null is passed through as is. The callbacks are reachable from scripts only
		// through the tables registered here.
		lua.RegistLib("UnityEngine.Matrix4x4", typeof(UnityEngine.Matrix4x4), methods, fields, null);
	}

	
	#region Methods
	/// <summary>
	/// Backs Matrix4x4.New(). It takes no arguments and pushes a default Matrix4x4, whose sixteen
	/// elements are all zero, so scripts wanting a unit matrix must read the identity field
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int _CreateMatrix4x4(KeraLua.LuaState L)
	{
		// Lua.Inst is the shared interpreter every callback here goes through; the L parameter is
		// used only by LuaGetTop and LuaLError.
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(0);
		lua2.Translator.PushValue(new UnityEngine.Matrix4x4());
		return 1;
	}

	/// <summary>
	/// Pushes the System.Type object rather than a matrix, and reads no arguments at all.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L)
	{
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	#endregion
	
	#region Getter & Setter
    /// <summary>
    /// This getter pattern is repeated for all sixteen elements: slot 1 holds the matrix, and the
    /// float element is widened to double before pushing. As a result, a stored 0.1f reads in Lua
    /// as 0.100000001490116 rather than 0.1.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m00(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m00);
        return 1;
    }
    /// <summary>
    /// m10 is row 1, column 0, which is flat index 1 under get_Item, not index 4.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m10(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m10);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m20(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m20);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m30(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m30);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m01(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m01);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m11(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m11);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m21(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m21);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m31(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m31);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m02(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m02);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m12(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m12);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m22(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m22);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m32(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m32);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m03(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m03);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m13(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m13);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m23(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m23);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_m33(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.m33);
        return 1;
    }
    /// <summary>
    /// Pushes a newly computed inverse as a separate value; the matrix in slot 1 is not changed.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_inverse(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.PushValue(obj0.inverse);
        return 1;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_transpose(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.PushValue(obj0.transpose);
        return 1;
    }
    /// <summary>
    /// Pushes a Lua boolean rather than a number, unlike the other computed getters.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_isIdentity(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push(obj0.isIdentity);
        return 1;
    }
    /// <summary>
    /// Gives the same value as the Determinant method, but read as a property of slot 1, and
    /// widened to double like the element getters.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_determinant(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var obj0 = translator2.ToObject<UnityEngine.Matrix4x4>(1);
        translator2.Push((double)obj0.determinant);
        return 1;
    }
    /// <summary>
    /// Reads no stack slot, so the result is the all-zero matrix regardless of what the access came
    /// through.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_zero(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        translator2.PushValue(UnityEngine.Matrix4x4.zero);
        return 1;
    }
    /// <summary>
    /// Pushes Unity's identity matrix, with ones on the diagonal and zeros elsewhere; this, not
    /// New(), is the usual starting point for building a transform by hand.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int get_identity(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        translator2.PushValue(UnityEngine.Matrix4x4.identity);
        return 1;
    }

    /// <summary>
    /// This setter pattern is repeated for all sixteen elements, with slot 1 as the matrix and slot
    /// 2 as the new value. The cast unboxes a copy of the struct, so the assignment alone would
    /// change nothing visible. A value in slot 1 that is not a matrix makes the cast throw. The
    /// number is narrowed from double to float, so 1e40 becomes infinity.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m00(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m00 = (float)translator2.ToNumber(2);
        // This write-back is what makes the edit reach the script's matrix; without it the
        // modified copy is simply discarded.
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m10(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m10 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m20(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m20 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m30(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m30 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m01(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m01 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m11(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m11 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m21(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m21 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m31(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m31 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m02(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m02 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m12(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m12 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m22(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m22 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m32(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m32 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m03(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m03 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m13(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m13 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m23(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m23 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
    /// <summary>
    /// This is the last element setter: m33 is flat index 15, the bottom-right corner, which is 1
    /// in an affine transform.
    /// </summary>
    [MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
    private static int set_m33(KeraLua.LuaState L)
    {
		var lua2 = Lua.Inst;
        var translator2 = lua2.Translator;
        var v = translator2.ToObject(1);
        var obj0 = (UnityEngine.Matrix4x4)v;
        obj0.m33 = (float)translator2.ToNumber(2);
        translator2.SetValue(1, obj0);
        return 0;
    }
	#endregion
	
	#region Operators
	/// <summary>
	/// Backs tostring(m). When slot 1 converts to an object, that object's own ToString text is
	/// used. When ToObject(1) yields null, a fixed "Table: UnityEngine.Matrix4x4" label is pushed
	/// instead of failing.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int LuaToString(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		var ud = lua2.Translator.ToObject(1);
		if (ud != null)
		{
			lua2.Translator.Push(ud.ToString());
		}
		else
		{
			lua2.Translator.Push("Table: " + "UnityEngine.Matrix4x4");
		}
		return 1;
	}
	#endregion
	
	#region Methods
	/// <summary>
	/// The overload is chosen by stack height: two values (matrix, index) use the flat indexer, and
	/// three (matrix, row, column) use the two-dimensional one. The int casts truncate toward zero,
	/// so 2.9 reads index 2. Unity maps [row, column] to flat index row + column * 4; for example,
	/// m[2,1] is index 6, which is m21. Flat indices outside 0 to 15 make Unity's indexer throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_Item(KeraLua.LuaState L)
	{
		var count = NLua.LuaLib.LuaGetTop(L);
		var lua2 = Lua.Inst;
		
		if (count == 2)
		{
			UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
			int index = (int)lua2.Translator.ToNumber(2);
			float o = obj[index];
			lua2.Translator.Push((double)o);
			return 1;
		}
		else if (count == 3)
		{
			UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
			int row = (int)lua2.Translator.ToNumber(2);
			int column = (int)lua2.Translator.ToNumber(3);
			float o = obj[row, column];
			lua2.Translator.Push((double)o);
			return 1;
		}
		// Reached for any stack height other than 2 or 3, including a call with no arguments at
		// all.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Matrix4x4.get_Item");
		
		return 0;
	}

	/// <summary>
	/// Mirrors get_Item with the new value appended: three slots for (matrix, index, value), four
	/// for (matrix, row, column, value). Like the field setters, it edits a copy and needs
	/// SetValue(1, obj) for the change to reach the script's matrix.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int set_Item(KeraLua.LuaState L)
	{
		var count = NLua.LuaLib.LuaGetTop(L);
		var lua2 = Lua.Inst;
		
		if (count == 3)
		{
			UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
			int index = (int)lua2.Translator.ToNumber(2);
			float o = (float)lua2.Translator.ToNumber(3);
			obj[index] = o;
			lua2.Translator.SetValue(1, obj);
			return 0;
		}
		else if (count == 4)
		{
			UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
			int row = (int)lua2.Translator.ToNumber(2);
			int column = (int)lua2.Translator.ToNumber(3);
			float o = (float)lua2.Translator.ToNumber(4);
			obj[row, column] = o;
			lua2.Translator.SetValue(1, obj);
			return 0;
		}
		// Reached for any stack height other than 3 or 4.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Matrix4x4.set_Item");
		
		return 0;
	}

	/// <summary>
	/// Exactly one argument is allowed by CheckArgsCount; the hash is pushed as an integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetHashCode(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(1);
		UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
		int result = obj.GetHashCode();
		
		lua2.Translator.Push(result);
		return 1;
	}

	/// <summary>
	/// Slot 2 is passed as a plain object, so comparing against a non-matrix does not fail here.
	/// The result is whatever Matrix4x4.Equals(object) returns for that value. Slot 1, however,
	/// must unbox to Matrix4x4, or the cast throws.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Equals(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(2);
		UnityEngine.Matrix4x4 obj = (UnityEngine.Matrix4x4)lua2.Translator.ToAny(1);
		object arg1 = (object)lua2.Translator.ToAny(2);
		bool result = obj.Equals(arg1);
		
		lua2.Translator.Push(result);
		return 1;
	}

	/// <summary>
	/// Static call shape, with the matrix in slot 1; it produces the same result as the inverse
	/// field and leaves the input unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Inverse(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(1);
		UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)lua2.Translator.ToAny(1);
		UnityEngine.Matrix4x4 result = UnityEngine.Matrix4x4.Inverse(arg0);
		
		lua2.Translator.PushValue(result);
		return 1;
	}

	/// <summary>
	/// Produces a new transposed value: element [r,c] of the result is [c,r] of the input, so m10
	/// and m01 swap places.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Transpose(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(1);
		UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)lua2.Translator.ToAny(1);
		UnityEngine.Matrix4x4 result = UnityEngine.Matrix4x4.Transpose(arg0);
		
		lua2.Translator.PushValue(result);
		return 1;
	}

	/// <summary>
	/// Gives the same value as the determinant field. For the matrix built by Scale((2,3,4)) it is
	/// 2 * 3 * 4 = 24.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Determinant(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(1);
		UnityEngine.Matrix4x4 arg0 = (UnityEngine.Matrix4x4)lua2.Translator.ToAny(1);
		float result = UnityEngine.Matrix4x4.Determinant(arg0);
		
		lua2.Translator.Push((double)result);
		return 1;
	}

	/// <summary>
	/// Slot 1 is the matrix and slot 2 the column number, truncated to int. For a TRS matrix,
	/// column 3 holds the translation as x, y, z with w = 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetColumn(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(2);
		UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
		int arg0 = (int)lua2.Translator.ToNumber(2);
		UnityEngine.Vector4 result = obj.GetColumn(arg0);
		
		lua2.Translator.Push(result);
		return 1;
	}

	/// <summary>
	/// Row counterpart of GetColumn; for the identity matrix, GetRow(1) gives (0, 1, 0, 0).
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetRow(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(2);
		UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
		int arg0 = (int)lua2.Translator.ToNumber(2);
		UnityEngine.Vector4 result = obj.GetRow(arg0);
		
		lua2.Translator.Push(result);
		return 1;
	}

	/// <summary>
	/// Slot 3 is converted with ToVector4, and the column is overwritten in a local copy.
	/// SetValue(1, obj) is what makes the new column visible to the script, and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int SetColumn(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(3);
		UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
		int arg0 = (int)lua2.Translator.ToNumber(2);
		UnityEngine.Vector4 arg1 = lua2.Translator.ToVector4(3);
		obj.SetColumn(arg0, arg1);
		
		lua2.Translator.SetValue(1, obj);
		return 0;
	}

	/// <summary>
	/// Uses the same write-back pattern as SetColumn, replacing a row instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int SetRow(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(3);
		UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
		int arg0 = (int)lua2.Translator.ToNumber(2);
		UnityEngine.Vector4 arg1 = lua2.Translator.ToVector4(3);
		obj.SetRow(arg0, arg1);
		
		lua2.Translator.SetValue(1, obj);
		return 0;
	}

	/// <summary>
	/// Performs the full projective transform of the point in slot 2, including Unity's divide by
	/// the resulting w. Of the three multiply helpers, this is the one that suits projection
	/// matrices.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int MultiplyPoint(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(2);
		UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
		UnityEngine.Vector3 arg0 = lua2.Translator.ToVector3(2);
		UnityEngine.Vector3 result = obj.MultiplyPoint(arg0);
		
		lua2.Translator.Push(result);
		return 1;
	}

	/// <summary>
	/// Uses only the upper 3x4 part and skips the w divide. With TRS((1,2,3), identity, (1,1,1)),
	/// the point (1,0,0) maps to (2,2,3).
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int MultiplyPoint3x4(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(2);
		UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
		UnityEngine.Vector3 arg0 = lua2.Translator.ToVector3(2);
		UnityEngine.Vector3 result = obj.MultiplyPoint3x4(arg0);
		
		lua2.Translator.Push(result);
		return 1;
	}

	/// <summary>
	/// Ignores translation, so with the same TRS matrix the vector (1,0,0) stays (1,0,0). It suits
	/// directions, while MultiplyPoint3x4 suits positions.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int MultiplyVector(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(2);
		UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
		UnityEngine.Vector3 arg0 = lua2.Translator.ToVector3(2);
		UnityEngine.Vector3 result = obj.MultiplyVector(arg0);
		
		lua2.Translator.Push(result);
		return 1;
	}

	/// <summary>
	/// Static call with the scale vector in slot 1. An input of (2,3,4) yields a matrix with 2, 3,
	/// 4 and 1 on the diagonal and zeros elsewhere.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Scale(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(1);
		UnityEngine.Vector3 arg0 = lua2.Translator.ToVector3(1);
		UnityEngine.Matrix4x4 result = UnityEngine.Matrix4x4.Scale(arg0);
		
		lua2.Translator.PushValue(result);
		return 1;
	}

	/// <summary>
	/// The slots are matrix, position, rotation and scale, in that order. The matrix in slot 1 is
	/// overwritten through the copy-then-SetValue pattern, and nothing is returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int SetTRS(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(4);
		UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
		UnityEngine.Vector3 arg0 = lua2.Translator.ToVector3(2);
		UnityEngine.Quaternion arg1 = lua2.Translator.ToQuaternion(3);
		UnityEngine.Vector3 arg2 = lua2.Translator.ToVector3(4);
		obj.SetTRS(arg0, arg1, arg2);
		
		lua2.Translator.SetValue(1, obj);
		return 0;
	}

	/// <summary>
	/// Static counterpart of SetTRS, taking position, rotation and scale in slots 1 to 3. When
	/// transforming points, the resulting matrix applies scale first, then rotation, then
	/// translation.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int TRS(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(3);
		UnityEngine.Vector3 arg0 = lua2.Translator.ToVector3(1);
		UnityEngine.Quaternion arg1 = lua2.Translator.ToQuaternion(2);
		UnityEngine.Vector3 arg2 = lua2.Translator.ToVector3(3);
		UnityEngine.Matrix4x4 result = UnityEngine.Matrix4x4.TRS(arg0, arg1, arg2);
		
		lua2.Translator.PushValue(result);
		return 1;
	}

	/// <summary>
	/// With one argument it uses Unity's default text. A second argument is read with GetString and
	/// used as the number format for every element; for example, "F3" prints three decimals.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int ToString(KeraLua.LuaState L)
	{
		var count = NLua.LuaLib.LuaGetTop(L);
		var lua2 = Lua.Inst;
		
		if (count == 1)
		{
			UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
			string result = obj.ToString();
			
			lua2.Translator.Push(result);
			return 1;
		}
		else if (count == 2)
		{
			UnityEngine.Matrix4x4 obj = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
			string arg0 = lua2.Translator.GetString(2);
			string result = obj.ToString(arg0);
			lua2.Translator.Push(result);
			return 1;
		}
		// Reached for any stack height other than 1 or 2.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Matrix4x4.ToString");
		
		return 0;
	}

	/// <summary>
	/// The six numbers in slots 1 to 6 become left, right, bottom, top, zNear and zFar, each
	/// narrowed from double to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Ortho(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(6);
		float arg0 = (float)lua2.Translator.ToNumber(1);
		float arg1 = (float)lua2.Translator.ToNumber(2);
		float arg2 = (float)lua2.Translator.ToNumber(3);
		float arg3 = (float)lua2.Translator.ToNumber(4);
		float arg4 = (float)lua2.Translator.ToNumber(5);
		float arg5 = (float)lua2.Translator.ToNumber(6);
		UnityEngine.Matrix4x4 result = UnityEngine.Matrix4x4.Ortho(arg0, arg1, arg2, arg3, arg4, arg5);
		
		lua2.Translator.PushValue(result);
		return 1;
	}

	/// <summary>
	/// The four numbers become vertical field of view in degrees, aspect ratio, zNear and zFar.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Perspective(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(4);
		float arg0 = (float)lua2.Translator.ToNumber(1);
		float arg1 = (float)lua2.Translator.ToNumber(2);
		float arg2 = (float)lua2.Translator.ToNumber(3);
		float arg3 = (float)lua2.Translator.ToNumber(4);
		UnityEngine.Matrix4x4 result = UnityEngine.Matrix4x4.Perspective(arg0, arg1, arg2, arg3);
		
		lua2.Translator.PushValue(result);
		return 1;
	}

	/// <summary>
	/// Both branches require the matrix in slot 1, so vector * matrix falls through to the error. A
	/// LuaTable in slot 2 is tested first and read with ToVector4, which gives matrix-times-vector.
	/// A second matrix gives the product arg0 * arg1, which is not commutative: when transforming
	/// points, a * b applies b first.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Lua_Mul(KeraLua.LuaState L)
	{
		var count = NLua.LuaLib.LuaGetTop(L);
		var lua2 = Lua.Inst;
		
		if(count == 2 && lua2.Translator.CheckTypes(1, typeof(UnityEngine.Matrix4x4), typeof(NorneLix.LuaTable)))
		{
			UnityEngine.Matrix4x4 arg0 = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
			UnityEngine.Vector4 arg1 = lua2.Translator.ToVector4(2);
			UnityEngine.Vector4 res0 = arg0 * arg1;
			lua2.Translator.Push(res0);
			return 1;
		}
		else if(count == 2 && lua2.Translator.CheckTypes(1, typeof(UnityEngine.Matrix4x4), typeof(UnityEngine.Matrix4x4)))
		{
			UnityEngine.Matrix4x4 arg0 = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(1);
			UnityEngine.Matrix4x4 arg1 = lua2.Translator.ToObject<UnityEngine.Matrix4x4>(2);
			UnityEngine.Matrix4x4 res0 = arg0 * arg1;
			lua2.Translator.PushValue(res0);
			return 1;
		}
		
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Matrix4x4.op_Multiply");
		return 0;
	}

	/// <summary>
	/// Both slots are unboxed to Matrix4x4, so a non-matrix operand makes the cast throw rather
	/// than yielding false. The result is Unity's == operator on the two copies.
	/// </summary>
	[MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Lua_Eq(KeraLua.LuaState L)
	{
		var lua2 = Lua.Inst;
		lua2.CheckArgsCount(2);
		var arg0 = (UnityEngine.Matrix4x4)lua2.Translator.ToAny(1);
		var arg1 = (UnityEngine.Matrix4x4)lua2.Translator.ToAny(2);
		var res = (arg0 == arg1);
		lua2.Translator.Push(res);
		return 1;
	}
	#endregion
}
