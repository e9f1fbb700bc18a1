/*
 * Binds the FightLand land types to a Lua runtime: each wrapper class lists Lua-callable static
 * functions and field accessors in Regist, which hands them to lua.RegistLib under a dotted type
 * name. Every callback fetches the shared interpreter from NorneLix.Lua.Inst, reads its inputs
 * from stack slots through lua.Translator, calls the matching FightLand member, pushes any result
 * and returns how many values it pushed. Instance callbacks expect the C# object in slot 1, where
 * Lua's colon call syntax puts it, with further arguments from slot 2 on. LandBorder and LandSize
 * fields are changed by editing a local and storing it back into slot 1, while LandPos, Land and
 * WalkOnLandResult are changed in place.
 */
using System;
using AOT;
using KeraLua;
using NorneLix;
using LuaLib = NLua.LuaLib;
using LuaTypes = NLua.LuaTypes;

/// <summary>
/// Exposes FightLand.LandData.LandBorder to Lua with a New factory, GetClassType and get/set pairs
/// for its four float edges.
/// </summary>
public class FightLand_LandData_LandBorderWrap {
	public FightLand_LandData_LandBorderWrap()
	{
	}

	/// <summary>
	/// The reflected type GetClassType pushes to Lua; it is the same type Regist passes to
	/// RegistLib.
	/// </summary>
	static Type classType = typeof(FightLand.LandData.LandBorder);

	/// <summary>
	/// Registers New and GetClassType as callable functions and the four edges as fields; each
	/// LuaField pairs the name Lua indexes with its getter and its setter callback.
	/// </summary>
	public static void Regist(Lua lua){
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateFightLand_LandData_LandBorder),
		new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] fields = new LuaField[]{
		new LuaField("left", get_left, set_left),
		new LuaField("right", get_right, set_right),
		new LuaField("top", get_top, set_top),
		new LuaField("bottom", get_bottom, set_bottom),
		};
		
		// The last argument is null here and for LandSize, whereas the LandPos, Land and
		// WalkOnLandResult wrappers pass typeof(object).
		lua.RegistLib("FightLand.LandData.LandBorder", typeof(FightLand.LandData.LandBorder), methods, fields, null);
	}

	 
	/// <summary>
	/// CheckArgsCount(0) rejects any argument, so this must be called with dot syntax as
	/// LandBorder.New(); the new value goes to Lua through PushValue, while the class wrappers
	/// below use PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateFightLand_LandData_LandBorder(LuaState L){
		Lua lua = NorneLix.Lua.Inst;
        lua.CheckArgsCount(0);
		lua.Translator.PushValue(new FightLand.LandData.LandBorder());
		return 1;
	}
	
	
	/// <summary>
	/// Ignores whatever is on the stack and pushes classType, so dot and colon syntax both work.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int  GetClassType(LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}
	
	
	/// <summary>
	/// Reads the LandBorder from slot 1 and widens the float edge to double before pushing; the
	/// widening is exact, so 1.5f arrives in Lua as 1.5. The right, top and bottom getters take the
	/// same steps.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_left(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandData.LandBorder obj = lua.Translator.ToObject<FightLand.LandData.LandBorder>(1);
		lua.Translator.Push((double)obj.left);
		return 1;
	}	 
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_right(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandData.LandBorder obj = lua.Translator.ToObject<FightLand.LandData.LandBorder>(1);
		lua.Translator.Push((double)obj.right);
		return 1;
	}	 
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_top(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandData.LandBorder obj = lua.Translator.ToObject<FightLand.LandData.LandBorder>(1);
		lua.Translator.Push((double)obj.top);
		return 1;
	}	 
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_bottom(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandData.LandBorder obj = lua.Translator.ToObject<FightLand.LandData.LandBorder>(1);
		lua.Translator.Push((double)obj.bottom);
		return 1;
	}
	
	
	/// <summary>
	/// Lua supplies the LandBorder in slot 1 and the new number in slot 2; right, top and bottom
	/// are set the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_left(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.LandData.LandBorder structObj = (FightLand.LandData.LandBorder)obj;
		// Narrowing the Lua double to float rounds to the nearest float, so 0.1 is stored as about
		// 0.100000001.
		structObj.left = (float)lua.Translator.ToNumber(2);
		// Storing the edited local back into slot 1 is what carries the change to Lua; assigning
		// left alone only alters this method's copy when LandBorder is a value type.
		lua.Translator.SetValue (1, (object)structObj);
		return 0;
	}
	       
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_right(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.LandData.LandBorder structObj = (FightLand.LandData.LandBorder)obj;
		structObj.right = (float)lua.Translator.ToNumber(2);
		lua.Translator.SetValue (1, (object)structObj);
		return 0;
	}
	       
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_top(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.LandData.LandBorder structObj = (FightLand.LandData.LandBorder)obj;
		structObj.top = (float)lua.Translator.ToNumber(2);
		lua.Translator.SetValue (1, (object)structObj);
		return 0;
	}
	       
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_bottom(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.LandData.LandBorder structObj = (FightLand.LandData.LandBorder)obj;
		structObj.bottom = (float)lua.Translator.ToNumber(2);
		lua.Translator.SetValue (1, (object)structObj);
		return 0;
	}
	       
}

/// <summary>
/// Exposes FightLand.LandData.LandSize to Lua, as LandBorder is: New, GetClassType and the width and
/// height in land cells.
/// </summary>
public class FightLand_LandData_LandSizeWrap {
	public FightLand_LandData_LandSizeWrap()
	{
	}

	static Type classType = typeof(FightLand.LandData.LandSize);

	public static void Regist(Lua lua){
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateFightLand_LandData_LandSize),
		new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]{
		new LuaField("width", get_width, set_width),
		new LuaField("height", get_height, set_height),
		};

		lua.RegistLib("FightLand.LandData.LandSize", typeof(FightLand.LandData.LandSize), methods, fields, null);
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateFightLand_LandData_LandSize(LuaState L){
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(0);
		lua.Translator.PushValue(new FightLand.LandData.LandSize());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
		NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	/// <summary>
	/// Pushes the int as it is, without the double widening the LandBorder getters apply.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_width(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandData.LandSize obj = lua.Translator.ToObject<FightLand.LandData.LandSize>(1);
		lua.Translator.Push(obj.width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_height(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandData.LandSize obj = lua.Translator.ToObject<FightLand.LandData.LandSize>(1);
		lua.Translator.Push(obj.height);
		return 1;
	}

	// Each setter edits a copy of the struct and writes it back into stack slot 1, as LandBorder's do.
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_width(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandData.LandSize structObj = (FightLand.LandData.LandSize)lua.Translator.ToObject(1);
		// The cast truncates toward zero, so 7.9 stores 7 and -7.9 stores -7; C# leaves an
		// unchecked conversion of a double outside int range undefined.
		structObj.width = (int)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, (object)structObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_height(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandData.LandSize structObj = (FightLand.LandData.LandSize)lua.Translator.ToObject(1);
		structObj.height = (int)lua.Translator.ToNumber(2);
		lua.Translator.SetValue(1, (object)structObj);
		return 0;
	}
}

/// <summary>
/// Exposes FightLand.LandPos, a reference type since these wrappers compare it with null, with a
/// two-number constructor and integer x and y fields that are edited in place.
/// </summary>
public class FightLand_LandPosWrap {
	public FightLand_LandPosWrap()
	{
	}

	static Type classType = typeof(FightLand.LandPos);

	public static void Regist(Lua lua){
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateFightLand_LandPos),
		new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] fields = new LuaField[]{
		new LuaField("x", get_x, set_x),
		new LuaField("y", get_y, set_y),
		};
		
		lua.RegistLib("FightLand.LandPos", typeof(FightLand.LandPos), methods, fields, typeof(object));
	}

	
	/// <summary>
	/// Dispatches on LuaGetTop, the number of values on the stack: LandPos.New(3, 4) gives 2 and
	/// builds LandPos(3, 4), while any other count, including colon syntax that adds a self value,
	/// falls to the Lua error. Fractions are truncated, so New(2.5, -1.5) yields (2, -1).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateFightLand_LandPos(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		int count = LuaLib.LuaGetTop(L);
		if (count == 2) {
			int arg0 = (int)lua.Translator.ToNumber(1);
			int arg1 = (int)lua.Translator.ToNumber(2);
			FightLand.LandPos obj = new FightLand.LandPos(arg0,arg1);
			lua.Translator.PushObject(obj);
			return 1;
		}
		
		// Reports the bad call back to Lua; the return 0 after it exists because C# needs a return
		// on every path.
		LuaLib.LuaLError(L, "invalid arguments to method: FightLand.LandPos.New");
		return 0;
	}
	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int  GetClassType(LuaState L)
	{
		Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(classType);
		return 1;
	}
	

	
	/// <summary>
	/// The null test covers the case where ToObject yields null for slot 1, so Lua gets an error
	/// naming the field x; get_y does the same for y.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_x(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandPos obj = lua.Translator.ToObject<FightLand.LandPos>(1);
		if (obj == null)
		{
			LuaTypes types = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index x on a nil(c#) value");
		}
		lua.Translator.Push(obj.x);
		return 1;
	}	 
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_y(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.LandPos obj = lua.Translator.ToObject<FightLand.LandPos>(1);
		if (obj == null)
		{
			LuaTypes types = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index y on a nil(c#) value");
		}
		lua.Translator.Push(obj.y);
		return 1;
	}
	
	
	/// <summary>
	/// Assigns straight into the object from slot 1 with no write-back, because LandPos is a
	/// reference type and every reference to that object sees the change. The Lua number is
	/// truncated, so 4.9 stores 4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_x(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.LandPos self = lua.Translator.ToObject<FightLand.LandPos>(1);
		if (self == null) {
			LuaLib.LuaLError(L,"attempt to index x on a nil(c#) value");
		}
		self.x = (int)lua.Translator.ToNumber(2);
		return 0;
	}
	       
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_y(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.LandPos self = lua.Translator.ToObject<FightLand.LandPos>(1);
		if (self == null) {
			LuaLib.LuaLError(L,"attempt to index y on a nil(c#) value");
		}
		self.y = (int)lua.Translator.ToNumber(2);
		return 0;
	}
}

/// <summary>
/// Exposes FightLand.Land: a parameterless constructor, the _land_data and temporary_y fields, and
/// methods that all forward to the Land in slot 1 except the static vector_angle.
/// </summary>
public class FightLand_LandWrap {
	public FightLand_LandWrap()
	{
	}

	static Type classType = typeof(FightLand.Land);

	/// <summary>
	/// Besides New, GetClassType and vector_angle, which take no self, these are called from Lua
	/// with colon syntax such as land:get_data(x, y), so slot 1 holds the Land.
	/// </summary>
	public static void Regist(Lua lua){
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateFightLand_Land),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("init", init),
		new LuaMethod("get_data", get_data),
		new LuaMethod("set_data", set_data),
		new LuaMethod("world_to_land_pos", world_to_land_pos),
		new LuaMethod("land_to_world_pos", land_to_world_pos),
		new LuaMethod("is_land_empty", is_land_empty),
		new LuaMethod("is_land_pos_empty", is_land_pos_empty),
		new LuaMethod("is_land_can_destroy", is_land_can_destroy),
		new LuaMethod("is_land_pos_can_destroy", is_land_pos_can_destroy),
		new LuaMethod("land_pos_impact", land_pos_impact),
		new LuaMethod("walk_on_land", walk_on_land),
		new LuaMethod("get_touch", get_touch),
		new LuaMethod("can_walk_ahead", can_walk_ahead),
		new LuaMethod("vector_angle", vector_angle),
		new LuaMethod("get_angle", get_angle),
		new LuaMethod("find_land_cross_point", find_land_cross_point),
		new LuaMethod("destory_by_other_land_data", destory_by_other_land_data),
		};
		
		LuaField[] fields = new LuaField[]{
		new LuaField("_land_data", get__land_data, set__land_data),
		new LuaField("temporary_y", get_temporary_y, set_temporary_y),
		};
		
		lua.RegistLib("FightLand.Land", typeof(FightLand.Land), methods, fields, typeof(object));
	}

	
	/// <summary>
	/// Accepts only FightLand.Land.New() with nothing on the stack; any argument leads to the Lua
	/// error below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateFightLand_Land(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		int count = LuaLib.LuaGetTop(L);
		if (count == 0) {
			FightLand.Land obj = new FightLand.Land();
			lua.Translator.PushObject(obj);
			return 1;
		}
		
		LuaLib.LuaLError(L, "invalid arguments to method: FightLand.Land.New");
		return 0;
	}
	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int  GetClassType(LuaState L)
	{
		Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(classType);
		return 1;
	}
	

	
	/// <summary>
	/// Pushes the Land's current LandData through PushObject after the same nil guard the other
	/// field getters use.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get__land_data(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.Land obj = lua.Translator.ToObject<FightLand.Land>(1);
		if (obj == null)
		{
			LuaTypes types = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index _land_data on a nil(c#) value");
		}
		lua.Translator.PushObject(obj._land_data);
		return 1;
	}	 
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_temporary_y(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.Land obj = lua.Translator.ToObject<FightLand.Land>(1);
		if (obj == null)
		{
			LuaTypes types = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index temporary_y on a nil(c#) value");
		}
		lua.Translator.Push(obj.temporary_y);
		return 1;
	}
	
	
	/// <summary>
	/// Slot 2 goes through ToAny and an explicit cast, which throws InvalidCastException when it
	/// holds a C# object of another type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set__land_data(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		if (self == null) {
			LuaLib.LuaLError(L,"attempt to index _land_data on a nil(c#) value");
		}
		self._land_data = (FightLand.LandData)lua.Translator.ToAny(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_temporary_y(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		if (self == null) {
			LuaLib.LuaLError(L,"attempt to index temporary_y on a nil(c#) value");
		}
		self.temporary_y = (int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	
	/// <summary>
	/// Expects land:init(data): CheckArgsCount(2) counts self in slot 1 plus the LandData in slot
	/// 2. Self is taken from slot 1 with no nil test, unlike the field accessors, so the call has
	/// to be made with colon syntax on a real Land.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int init(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		FightLand.LandData land_data = (FightLand.LandData)lua.Translator.ToAny(2);
		self.init(land_data);
		return 0;
	}
	
	
	/// <summary>
	/// land:get_data(x, y) puts three values on the stack, matching CheckArgsCount(3); the
	/// coordinates are truncated to int before Land.get_data is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_data(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);

		byte o = self.get_data(arg0,arg1);
		// Widening byte to ushort never changes the value, so a cell byte of 200 reaches Lua as
		// 200.
		lua.Translator.Push((ushort)o);
		return 1;
	}	
	/// <summary>
	/// Four stack values: self, x, y and the new byte. The byte comes from a Lua double, so Lua
	/// must pass 0 to 255; C# leaves an out-of-range double-to-byte conversion undefined, and a
	/// fraction such as 3.7 is truncated to 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_data(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);
		byte arg2 = (byte)lua.Translator.ToNumber(4);
		self.set_data(arg0,arg1,arg2);
		return 0;
	}
	
	
	/// <summary>
	/// Unlike the other position methods this one keeps fractional input, narrowing the two world
	/// coordinates only to float, and pushes the LandPos that Land returns through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int world_to_land_pos(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		float arg0 = (float)lua.Translator.ToNumber(2);
		float arg1 = (float)lua.Translator.ToNumber(3);

		FightLand.LandPos o = self.world_to_land_pos(arg0,arg1);
		lua.Translator.PushObject(o);
		return 1;
	}	
	/// <summary>
	/// Takes two integer coordinates and pushes the UnityEngine.Vector3 that Land returns through
	/// the Translator's Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int land_to_world_pos(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);

		UnityEngine.Vector3 o = self.land_to_world_pos(arg0,arg1);
		lua.Translator.Push(o);
		return 1;
	}	
	/// <summary>
	/// Passes a single byte from slot 2 rather than a position, under the same 0 to 255 range as
	/// set_data; the is_land_pos_ variants take x and y instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int is_land_empty(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		byte arg0 = (byte)lua.Translator.ToNumber(2);

		bool o = self.is_land_empty(arg0);
		lua.Translator.Push(o);
		return 1;
	}	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int is_land_pos_empty(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);

		bool o = self.is_land_pos_empty(arg0,arg1);
		lua.Translator.Push(o);
		return 1;
	}	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int is_land_can_destroy(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		byte arg0 = (byte)lua.Translator.ToNumber(2);

		bool o = self.is_land_can_destroy(arg0);
		lua.Translator.Push(o);
		return 1;
	}	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int is_land_pos_can_destroy(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);

		bool o = self.is_land_pos_can_destroy(arg0,arg1);
		lua.Translator.Push(o);
		return 1;
	}	
	/// <summary>
	/// Same stack layout as set_data, with self, x, y and a byte in slots 1 to 4; nothing is
	/// returned to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int land_pos_impact(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);
		byte arg2 = (byte)lua.Translator.ToNumber(4);
		self.land_pos_impact(arg0,arg1,arg2);
		return 0;
	}
	
	
	/// <summary>
	/// Needs self plus five integers, six stack values in all; the WalkOnLandResult from Land is
	/// pushed as an object, and Lua reads remain_step, walk_times and target_pos through the
	/// accessors FightLand_WalkOnLandResultWrap registers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int walk_on_land(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(6);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);
		int arg2 = (int)lua.Translator.ToNumber(4);
		int arg3 = (int)lua.Translator.ToNumber(5);
		int arg4 = (int)lua.Translator.ToNumber(6);

		FightLand.WalkOnLandResult o = self.walk_on_land(arg0,arg1,arg2,arg3,arg4);
		lua.Translator.PushObject(o);
		return 1;
	}	
	/// <summary>
	/// Pushes the LandPos from Land.get_touch as an object; its x and y are read through the
	/// accessors FightLand_LandPosWrap registers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_touch(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(3);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);

		FightLand.LandPos o = self.get_touch(arg0,arg1);
		lua.Translator.PushObject(o);
		return 1;
	}	
	/// <summary>
	/// Five stack values: self and four integers, each truncated from its Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int can_walk_ahead(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(5);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);
		int arg2 = (int)lua.Translator.ToNumber(4);
		int arg3 = (int)lua.Translator.ToNumber(5);

		bool o = self.can_walk_ahead(arg0,arg1,arg2,arg3);
		lua.Translator.Push(o);
		return 1;
	}	
	/// <summary>
	/// Static, so there is no self: call it as FightLand.Land.vector_angle(a, b) with two vectors
	/// in slots 1 and 2; colon syntax would add a third value and fail CheckArgsCount(2).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int vector_angle(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(2);
		UnityEngine.Vector2 arg0 = lua.Translator.ToVector2(1);
		UnityEngine.Vector2 arg1 = lua.Translator.ToVector2(2);

		double o = FightLand.Land.vector_angle(arg0,arg1);
		lua.Translator.Push(o);
		return 1;
	}	
	/// <summary>
	/// Self plus three integers; the double result is pushed unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_angle(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(4);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);
		int arg2 = (int)lua.Translator.ToNumber(4);

		double o = self.get_angle(arg0,arg1,arg2);
		lua.Translator.Push(o);
		return 1;
	}	
	/// <summary>
	/// Self plus five integers, six values in all; the int result is pushed as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int find_land_cross_point(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(6);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		int arg0 = (int)lua.Translator.ToNumber(2);
		int arg1 = (int)lua.Translator.ToNumber(3);
		int arg2 = (int)lua.Translator.ToNumber(4);
		int arg3 = (int)lua.Translator.ToNumber(5);
		int arg4 = (int)lua.Translator.ToNumber(6);

		int o = self.find_land_cross_point(arg0,arg1,arg2,arg3,arg4);
		lua.Translator.Push(o);
		return 1;
	}	
	/// <summary>
	/// Slot 2 holds another LandData, cast as in set__land_data, followed by four integers in slots
	/// 3 to 6; the integer locals start at arg1 because the LandData takes the first argument
	/// position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int destory_by_other_land_data(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		lua.CheckArgsCount(6);
		FightLand.Land self = lua.Translator.ToObject<FightLand.Land>(1);
		FightLand.LandData other_reference_land_data = (FightLand.LandData)lua.Translator.ToAny(2);
		int arg1 = (int)lua.Translator.ToNumber(3);
		int arg2 = (int)lua.Translator.ToNumber(4);
		int arg3 = (int)lua.Translator.ToNumber(5);
		int arg4 = (int)lua.Translator.ToNumber(6);

		self.destory_by_other_land_data(other_reference_land_data,arg1,arg2,arg3,arg4);
		return 0;
	}
}

/// <summary>
/// Exposes FightLand.WalkOnLandResult, the object walk_on_land returns, with a three-argument
/// constructor and fields that are edited in place, since it is a reference type.
/// </summary>
public class FightLand_WalkOnLandResultWrap {
	public FightLand_WalkOnLandResultWrap()
	{
	}

	static Type classType = typeof(FightLand.WalkOnLandResult);

	public static void Regist(Lua lua){
		LuaMethod[] methods = new LuaMethod[]{
		new LuaMethod("New", _CreateFightLand_WalkOnLandResult),
		new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] fields = new LuaField[]{
		new LuaField("remain_step", get_remain_step, set_remain_step),
		new LuaField("walk_times", get_walk_times, set_walk_times),
		new LuaField("target_pos", get_target_pos, set_target_pos),
		};
		
		lua.RegistLib("FightLand.WalkOnLandResult", typeof(FightLand.WalkOnLandResult), methods, fields, typeof(object));
	}

	
	/// <summary>
	/// Only the three-value form is accepted: two numbers truncated to int, then a LandPos in slot
	/// 3 cast after ToAny, which throws InvalidCastException for a C# object of another type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateFightLand_WalkOnLandResult(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		int count = LuaLib.LuaGetTop(L);
		if (count == 3) {
			int arg0 = (int)lua.Translator.ToNumber(1);
			int arg1 = (int)lua.Translator.ToNumber(2);
			FightLand.LandPos arg2 = (FightLand.LandPos)lua.Translator.ToAny(3);
			FightLand.WalkOnLandResult obj = new FightLand.WalkOnLandResult(arg0,arg1,arg2);
			lua.Translator.PushObject(obj);
			return 1;
		}
		
		LuaLib.LuaLError(L, "invalid arguments to method: FightLand.WalkOnLandResult.New");
		return 0;
	}
	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int  GetClassType(LuaState L)
	{
		Lua lua = NorneLix.Lua.Inst;
		lua.Translator.Push(classType);
		return 1;
	}
	

	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_remain_step(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.WalkOnLandResult obj = lua.Translator.ToObject<FightLand.WalkOnLandResult>(1);
		if (obj == null)
		{
			LuaTypes types = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index remain_step on a nil(c#) value");
		}
		lua.Translator.Push(obj.remain_step);
		return 1;
	}	 
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_walk_times(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.WalkOnLandResult obj = lua.Translator.ToObject<FightLand.WalkOnLandResult>(1);
		if (obj == null)
		{
			LuaTypes types = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index walk_times on a nil(c#) value");
		}
		lua.Translator.Push(obj.walk_times);
		return 1;
	}	 
	
	/// <summary>
	/// target_pos goes out through PushObject, like the other LandPos values in this file, after
	/// the usual nil guard on slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_target_pos(LuaState L) {
		Lua lua = NorneLix.Lua.Inst;
		FightLand.WalkOnLandResult obj = lua.Translator.ToObject<FightLand.WalkOnLandResult>(1);
		if (obj == null)
		{
			LuaTypes types = LuaLib.LuaType(L, 1);
			LuaLib.LuaLError(L, "attempt to index target_pos on a nil(c#) value");
		}
		lua.Translator.PushObject(obj.target_pos);
		return 1;
	}
	
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_remain_step(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.WalkOnLandResult self = lua.Translator.ToObject<FightLand.WalkOnLandResult>(1);
		if (self == null) {
			LuaLib.LuaLError(L,"attempt to index remain_step on a nil(c#) value");
		}
		self.remain_step = (int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_walk_times(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.WalkOnLandResult self = lua.Translator.ToObject<FightLand.WalkOnLandResult>(1);
		if (self == null) {
			LuaLib.LuaLError(L,"attempt to index walk_times on a nil(c#) value");
		}
		self.walk_times = (int)lua.Translator.ToNumber(2);
		return 0;
	}
	
	/// <summary>
	/// Casts slot 2 to LandPos after ToAny; a C# object of another type there throws
	/// InvalidCastException.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
    static int set_target_pos(LuaState L) {
	    Lua lua = NorneLix.Lua.Inst;
		object obj = lua.Translator.ToObject(1);
		FightLand.WalkOnLandResult self = lua.Translator.ToObject<FightLand.WalkOnLandResult>(1);
		if (self == null) {
			LuaLib.LuaLError(L,"attempt to index target_pos on a nil(c#) value");
		}
		self.target_pos = (FightLand.LandPos)lua.Translator.ToAny(2);
		return 0;
	}
}
