/*
 * Exposes the static members of UnityEngine.Physics to Lua scripts. Regist builds two tables and
 * registers them under the library name "UnityEngine.Physics": one maps Lua names to native
 * callbacks, the other maps property names to getter and setter callbacks. Each callback reads its
 * arguments from the Lua stack through the translator of the shared NorneLix.Lua.Inst, calls the
 * matching Physics member, pushes the results and returns how many it pushed. Overloaded Physics
 * methods are told apart first by the argument count from LuaGetTop and then, where counts
 * collide, by a CheckTypes test over the stack starting at index 1. C# out RaycastHit parameters
 * become an extra Lua return value. A call that matches no branch raises a Lua error.
 */
using System;
using AOT;
using NorneLix;
using KeraLua;
using NLua;
using UnityEngine;
using LuaTable = NorneLix.LuaTable;

/// <summary>
/// Holds only static members. The one field, classType, is set once, so no state carries over from
/// one callback to the next.
/// </summary>
public class PhysicsWrap
{
	/// <summary>
	/// The Type that GetClassType hands to Lua. It is assigned at type initialization and never
	/// reassigned here.
	/// </summary>
	private static Type classType = typeof(UnityEngine.Physics);
	/// <summary>
	/// Call this once against the interpreter before scripts use UnityEngine.Physics. The callbacks
	/// never see this lua parameter; each one reads NorneLix.Lua.Inst instead, so registering into
	/// any other instance would leave the callbacks working against Inst.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		// Each entry binds a Lua-visible name to a callback. Scripts call the string name, so
		// renaming a C# method leaves the Lua API unchanged, but editing a string changes it.
		// "New" maps to _CreatePhysics.
		var reg = new LuaMethod[]
		{
			new LuaMethod("New", _CreatePhysics),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("Raycast", Raycast),
			new LuaMethod("RaycastAll", RaycastAll),
			new LuaMethod("RaycastNonAlloc", RaycastNonAlloc),
			new LuaMethod("Linecast", Linecast),
			new LuaMethod("OverlapSphere", OverlapSphere),
			new LuaMethod("OverlapSphereNonAlloc", OverlapSphereNonAlloc),
			new LuaMethod("CapsuleCast", CapsuleCast),
			new LuaMethod("SphereCast", SphereCast),
			new LuaMethod("CapsuleCastAll", CapsuleCastAll),
			new LuaMethod("CapsuleCastNonAlloc", CapsuleCastNonAlloc),
			new LuaMethod("SphereCastAll", SphereCastAll),
			new LuaMethod("SphereCastNonAlloc", SphereCastNonAlloc),
			new LuaMethod("CheckSphere", CheckSphere),
			new LuaMethod("CheckCapsule", CheckCapsule),
			new LuaMethod("CheckBox", CheckBox),
			new LuaMethod("OverlapBox", OverlapBox),
			new LuaMethod("OverlapBoxNonAlloc", OverlapBoxNonAlloc),
			new LuaMethod("BoxCastAll", BoxCastAll),
			new LuaMethod("BoxCastNonAlloc", BoxCastNonAlloc),
			new LuaMethod("BoxCast", BoxCast),
			new LuaMethod("IgnoreCollision", IgnoreCollision),
			new LuaMethod("IgnoreLayerCollision", IgnoreLayerCollision),
			new LuaMethod("GetIgnoreLayerCollision", GetIgnoreLayerCollision),
		};

		// Each entry pairs a getter with a setter. The three layer-mask constants pass null as the
		// setter, so no callback exists for writing them. The other six forward writes to the
		// matching static Physics properties.
		var field = new LuaField[]
		{
			new LuaField("IgnoreRaycastLayer", get_IgnoreRaycastLayer, null),
			new LuaField("DefaultRaycastLayers", get_DefaultRaycastLayers, null),
			new LuaField("AllLayers", get_AllLayers, null),
			new LuaField("gravity", get_gravity, set_gravity),
			new LuaField("defaultContactOffset", get_defaultContactOffset, set_defaultContactOffset),
			new LuaField("bounceThreshold", get_bounceThreshold, set_bounceThreshold),
			new LuaField("solverIterationCount", get_solverIterationCount, set_solverIterationCount),
			new LuaField("sleepThreshold", get_sleepThreshold, set_sleepThreshold),
			new LuaField("queriesHitTriggers", get_queriesHitTriggers, set_queriesHitTriggers),
		};

		// Registers both arrays exactly as built, together with the reflected Physics type and
		// typeof(object) as the final argument. Both arrays must be complete before this line
		// runs.
		lua.RegistLib("UnityEngine.Physics", typeof(UnityEngine.Physics), reg, field, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks each callback in this class as a static method that native Lua can
	/// call back into on ahead-of-time compiled platforms. Every callback must stay static and
	/// match the LuaNativeFunction delegate: it takes the state and returns the number of values it
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreatePhysics(LuaState L)
	{
		// The translator comes from the single NorneLix.Lua.Inst instance rather than from L. These
		// callbacks therefore assume one shared interpreter.
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// LuaGetTop reports how many arguments the script passed, which is the height of the Lua
		// stack on entry.
		int count = LuaLib.LuaGetTop(L);

		// Zero arguments is the only shape accepted. Passing anything at all falls through to the
		// error below.
		if(count == 0)
		{
			// Physics exposes only static members, so this instance holds no state of its own.
			// PushObject hands Lua a reference to this C# object rather than a converted value.
			UnityEngine.Physics obj = new UnityEngine.Physics();
		    Lua.Translator.PushObject(obj);
        	return 1;
		}
		// Reached for any argument count other than zero. The message uses the Lua-facing name
		// Physics.New, not the C# method name.
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(LuaState L)
	{
        // Ignores any arguments and pushes the cached System.Type for UnityEngine.Physics, not an
        // instance. It returns exactly one value.
        NorneLix.Lua.Inst.Translator.Push(classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_IgnoreRaycastLayer(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// IgnoreRaycastLayer is an int constant. It reaches Lua as a plain number that scripts can
		// pass straight back as the layerMask argument of the query callbacks below.
		Lua.Translator.Push(UnityEngine.Physics.IgnoreRaycastLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_DefaultRaycastLayers(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// Pushed as an int, like the other two masks. It is read-only from Lua because its
		// LuaField entry registers no setter.
		Lua.Translator.Push(UnityEngine.Physics.DefaultRaycastLayers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_AllLayers(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// AllLayers is the mask with every layer bit set. Scripts usually pass it as a layerMask
		// when no filtering is wanted.
		Lua.Translator.Push(UnityEngine.Physics.AllLayers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_gravity(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// Physics.gravity is a Vector3 struct property, so Lua receives a copy. Changing that copy
		// does not move the engine's gravity; only set_gravity does.
		Lua.Translator.Push(UnityEngine.Physics.gravity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_defaultContactOffset(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// The float is widened to double before Push, so Lua sees its exact binary value. For
		// example, a contact offset of 0.01f arrives as 0.009999999776482582.
		Lua.Translator.Push((double)UnityEngine.Physics.defaultContactOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_bounceThreshold(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// Widened to double in the same way. set_bounceThreshold narrows the value back with a
		// float cast, so a value read and written unchanged round-trips exactly.
		Lua.Translator.Push((double)UnityEngine.Physics.bounceThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_solverIterationCount(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// solverIterationCount is already an int and is pushed without a cast.
		Lua.Translator.Push(UnityEngine.Physics.solverIterationCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_sleepThreshold(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// Same float-to-double widening as the other float properties.
		Lua.Translator.Push((double)UnityEngine.Physics.sleepThreshold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_queriesHitTriggers(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// Pushed as a Lua boolean. set_queriesHitTriggers reads it back with ToBoolean.
		Lua.Translator.Push(UnityEngine.Physics.queriesHitTriggers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_gravity(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// Every setter in this class reads the new value from stack index 2 and never reads index
		// 1. ToVector3 converts the Lua value into a Vector3 before it is assigned.
		UnityEngine.Physics.gravity = Lua.Translator.ToVector3(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_defaultContactOffset(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// The Lua number arrives as a double and is narrowed to float. For example, 0.1 becomes
		// the nearest float, 0.100000001490116.
		UnityEngine.Physics.defaultContactOffset = (float)Lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_bounceThreshold(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// Narrowed to float like the other float setters. Precision beyond float is lost when the
		// value is stored.
		UnityEngine.Physics.bounceThreshold = (float)Lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_solverIterationCount(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// The (int) cast truncates toward zero. For example, 6.7 stores 6 and -2.5 stores -2.
		UnityEngine.Physics.solverIterationCount = (int)Lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_sleepThreshold(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// Float narrowing as in set_defaultContactOffset.
		UnityEngine.Physics.sleepThreshold = (float)Lua.Translator.ToNumber(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_queriesHitTriggers(LuaState L)
	{
		NorneLix.Lua Lua = NorneLix.Lua.Inst;
		// ToBoolean turns the value at index 2 into the bool that is stored.
		UnityEngine.Physics.queriesHitTriggers = Lua.Translator.ToBoolean(2);
		return 0;
	}

	/// <summary>
	/// Routes a Lua call to one of sixteen Physics.Raycast overloads: one with one argument, three
	/// with two, four with three, four with four, three with five and one with six. Ray forms and
	/// origin-plus-direction forms both start with a table at index 1, so the later positions are
	/// what tell them apart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Raycast(LuaState L)
	{
        // LuaGetTop also counts explicit nil arguments, so a nil passed in an out slot still adds
        // to count. The branches are tried from top to bottom, and the first whose count and
        // CheckTypes both pass is taken. Reordering branches with the same count therefore changes
        // which overload a call reaches.
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 1)
		{
			// A single argument is always read as a Ray. No type check runs first, so a non-ray
			// value depends entirely on what ToRay does with it.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			var ret = UnityEngine.Physics.Raycast(arg0);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 2 && Lua.Translator.CheckTypes(1, typeof(LuaTable), null))
		{
			// A null in the CheckTypes list marks the position of the C# out RaycastHit. The stack
			// value there is never read, and the hit comes back to Lua as a second result instead.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			UnityEngine.RaycastHit arg1;
			var ret = UnityEngine.Physics.Raycast(arg0, out arg1);
			Lua.Translator.Push(ret);
			// The push order gives Lua two values: the bool first, then the RaycastHit that the
			// out parameter filled. When the bool is false, the pushed struct is whatever
			// Physics.Raycast left in the out parameter.
			Lua.Translator.Push(arg1);
			return 2;
		}
		else if (count == 2 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable)))
		{
			// With two tables, the arguments are read as an origin Vector3 and a direction
			// Vector3, not as a Ray.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 2 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float)))
		{
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			// This distance is read directly from L with LuaLib.LuaToNumber. The enum values
			// further down go through Lua.Translator.ToNumber instead. Both return a double that
			// is cast at the call site.
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(int)))
		{
			// Worked example: Raycast(ray, 100, 256) has count 3 and passes the first
			// three-argument check. 100 becomes 100f, and 256 becomes a layer mask with only bit 8
			// set.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			int arg2 = (int)LuaLib.LuaToNumber(L, 3);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), null))
		{
			// The out placeholder is at index 3. Two results come back, the bool and the hit.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit arg2;
			var ret = UnityEngine.Physics.Raycast(arg0, arg1, out arg2);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float)))
		{
			// This is the vector form with a distance and no out slot, so it returns one value.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), null, typeof(float)))
		{
			// In the Ray form with an out slot at index 2, that index is skipped and maxDistance
			// is read from index 3.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			UnityEngine.RaycastHit arg1;
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			var ret = UnityEngine.Physics.Raycast(arg0, out arg1, arg2);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg1);
			return 2;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// The trigger mode is read as a number, truncated to int and cast to the enum. For
			// example, 2 gives QueryTriggerInteraction.Collide. An integer with no named member is
			// still cast without complaint.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			int arg2 = (int)LuaLib.LuaToNumber(L, 3);
			UnityEngine.QueryTriggerInteraction arg3 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(4);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(int)))
		{
			// This is the origin, direction, distance and layer mask form, with no out slot.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), null, typeof(float)))
		{
			// Index 3 is the out slot and is skipped, so maxDistance comes from index 4.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit arg2;
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1, out arg2, arg3);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), null, typeof(float), typeof(int)))
		{
			// The Ray form with an out slot at index 2. Distance and mask are read from indices 3
			// and 4.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			UnityEngine.RaycastHit arg1;
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.Raycast(arg0, out arg1, arg2, arg3);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg1);
			return 2;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// This is the full vector form without an out slot. The trigger mode is at index 5.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), null, typeof(float), typeof(int)))
		{
			// The out slot is at index 3. Distance and mask shift to indices 4 and 5.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit arg2;
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			int arg4 = (int)LuaLib.LuaToNumber(L, 5);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1, out arg2, arg3, arg4);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), null, typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// The Ray form with an out slot and trigger mode. Indices 3 to 5 carry distance, mask
			// and mode.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			UnityEngine.RaycastHit arg1;
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.Raycast(arg0, out arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg1);
			return 2;
		}
		else if (count == 6)
		{
			// Six arguments are accepted on count alone, with no CheckTypes. They are always read
			// as the vector form with the out slot at index 3, and every number here goes through
			// the translator.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit arg2;
			float arg3 = (float)Lua.Translator.ToNumber(4);
			int arg4 = (int)Lua.Translator.ToNumber(5);
			UnityEngine.QueryTriggerInteraction arg5 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.Raycast(arg0, arg1, out arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		// Reached for a count of 0 or more than 6, or when no type pattern matched at that count.
		// The message uses the Lua-facing name.
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.Raycast");
		return 0;
	}

	/// <summary>
	/// Same dispatch scheme as Raycast, but with no out parameters. Every branch returns one value,
	/// the full array of RaycastHit results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int RaycastAll(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 1)
		{
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			var ret = UnityEngine.Physics.RaycastAll(arg0);
			// The (Array) cast decides which Push overload the call binds to. The same cast is
			// used for every array-returning query in this class, so Lua receives the whole array
			// as a single result.
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 2 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable)))
		{
			// Two tables are read as origin and direction, with no distance given.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			var ret = UnityEngine.Physics.RaycastAll(arg0, arg1);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 2 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float)))
		{
			// A table followed by a number selects the Ray plus maxDistance form.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			var ret = UnityEngine.Physics.RaycastAll(arg0, arg1);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float)))
		{
			// Vector form with a maxDistance. It is checked before the Ray form that has the same
			// count.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			var ret = UnityEngine.Physics.RaycastAll(arg0, arg1, arg2);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(int)))
		{
			// Ray form with distance and layer mask, both read directly from L.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			int arg2 = (int)LuaLib.LuaToNumber(L, 3);
			var ret = UnityEngine.Physics.RaycastAll(arg0, arg1, arg2);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(int)))
		{
			// Vector form with distance and layer mask. The mask truncates like any other int cast
			// here.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.RaycastAll(arg0, arg1, arg2, arg3);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// Ray form that adds a trigger mode at index 4, cast from a number to the enum.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			int arg2 = (int)LuaLib.LuaToNumber(L, 3);
			UnityEngine.QueryTriggerInteraction arg3 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(4);
			var ret = UnityEngine.Physics.RaycastAll(arg0, arg1, arg2, arg3);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 5)
		{
			// Five arguments are taken on count alone as the full vector form. Numbers go through
			// the translator rather than LuaLib.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			int arg3 = (int)Lua.Translator.ToNumber(4);
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.RaycastAll(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.RaycastAll");
		return 0;
	}

	/// <summary>
	/// Wraps the RaycastNonAlloc overloads, where the caller supplies the result buffer. Every
	/// branch returns only the int count from Physics, and the buffer array itself is never pushed
	/// back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int RaycastNonAlloc(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			// ToArray converts the Lua value at index 2 into a RaycastHit[], and Physics writes
			// the hits into that C# array. With two arguments this Ray-plus-buffer form is chosen
			// without a type check.
			UnityEngine.RaycastHit[] arg1 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(2);
			var ret = UnityEngine.Physics.RaycastNonAlloc(arg0, arg1);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(UnityEngine.RaycastHit[])))
		{
			// Listing RaycastHit[] in CheckTypes separates this origin, direction and buffer form
			// from the Ray, buffer and distance form with the same count below.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit[] arg2 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(3);
			var ret = UnityEngine.Physics.RaycastNonAlloc(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(UnityEngine.RaycastHit[]), typeof(float)))
		{
			// Ray form in which the buffer comes before maxDistance. The distance is read from
			// index 3.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			UnityEngine.RaycastHit[] arg1 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			var ret = UnityEngine.Physics.RaycastNonAlloc(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(UnityEngine.RaycastHit[]), typeof(float)))
		{
			// Vector form in which the buffer sits at index 3, ahead of maxDistance at index 4.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit[] arg2 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(3);
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.RaycastNonAlloc(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(UnityEngine.RaycastHit[]), typeof(float), typeof(int)))
		{
			// Ray form with buffer, distance and layer mask at indices 2 to 4.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			UnityEngine.RaycastHit[] arg1 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.RaycastNonAlloc(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(UnityEngine.RaycastHit[]), typeof(float), typeof(int)))
		{
			// Vector form with buffer, distance and mask. It is tested before the Ray form that
			// also takes five arguments.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit[] arg2 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(3);
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			int arg4 = (int)LuaLib.LuaToNumber(L, 5);
			var ret = UnityEngine.Physics.RaycastNonAlloc(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(UnityEngine.RaycastHit[]), typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// Ray form with every optional argument, including the trigger mode at index 5.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			UnityEngine.RaycastHit[] arg1 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.RaycastNonAlloc(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 6)
		{
			// Six arguments are accepted by count alone as the complete vector form. The buffer is
			// at index 3 and the numbers are read through the translator.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit[] arg2 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(3);
			float arg3 = (float)Lua.Translator.ToNumber(4);
			int arg4 = (int)Lua.Translator.ToNumber(5);
			UnityEngine.QueryTriggerInteraction arg5 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.RaycastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.RaycastNonAlloc");
		return 0;
	}

	/// <summary>
	/// Dispatches Physics.Linecast between a start point and an end point. Out-hit variants return
	/// the bool and the RaycastHit; the other variants return only the bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Linecast(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			// Two arguments are read as the start and end Vector3s without a type check.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			var ret = UnityEngine.Physics.Linecast(arg0, arg1);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), null))
		{
			// The out placeholder is at index 3, and the hit is returned as a second value.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit arg2;
			var ret = UnityEngine.Physics.Linecast(arg0, arg1, out arg2);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(int)))
		{
			// A number at index 3 is read as a layer mask and truncated to int.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			int arg2 = (int)LuaLib.LuaToNumber(L, 3);
			var ret = UnityEngine.Physics.Linecast(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), null, typeof(int)))
		{
			// The out slot at index 3 is skipped, and the layer mask comes from index 4.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit arg2;
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.Linecast(arg0, arg1, out arg2, arg3);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// Mask at index 3 and trigger mode at index 4, with no out slot.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			int arg2 = (int)LuaLib.LuaToNumber(L, 3);
			UnityEngine.QueryTriggerInteraction arg3 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(4);
			var ret = UnityEngine.Physics.Linecast(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5)
		{
			// Five arguments mean the out-slot form with mask and trigger mode, chosen by count
			// alone. Index 3 is never read.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.RaycastHit arg2;
			int arg3 = (int)Lua.Translator.ToNumber(4);
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.Linecast(arg0, arg1, out arg2, arg3, arg4);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.Linecast");
		return 0;
	}

	/// <summary>
	/// Each argument count maps to exactly one OverlapSphere overload, so only the count is checked
	/// and no CheckTypes call is made. Every branch returns the Collider array found.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OverlapSphere(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			// The radius comes from a Lua number narrowed to float. Index 1 is converted to the
			// sphere centre.
			float arg1 = (float)Lua.Translator.ToNumber(2);
			var ret = UnityEngine.Physics.OverlapSphere(arg0, arg1);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 3)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			// The layer mask is added at index 3. For example, 4.0 from Lua becomes mask 4.
			int arg2 = (int)Lua.Translator.ToNumber(3);
			var ret = UnityEngine.Physics.OverlapSphere(arg0, arg1, arg2);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			int arg2 = (int)Lua.Translator.ToNumber(3);
			// The trigger mode is added at index 4, cast from an integer to the enum.
			UnityEngine.QueryTriggerInteraction arg3 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(4);
			var ret = UnityEngine.Physics.OverlapSphere(arg0, arg1, arg2, arg3);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.OverlapSphere");
		return 0;
	}

	/// <summary>
	/// The caller passes a Collider buffer at index 3. Physics fills that converted array, and Lua
	/// receives only the count of colliders found.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OverlapSphereNonAlloc(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 3)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			// ToArray converts the Lua value into a Collider[] before the call. The array itself
			// is not returned.
			UnityEngine.Collider[] arg2 = Lua.Translator.ToArray<UnityEngine.Collider>(3);
			var ret = UnityEngine.Physics.OverlapSphereNonAlloc(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			UnityEngine.Collider[] arg2 = Lua.Translator.ToArray<UnityEngine.Collider>(3);
			// The layer mask follows the buffer at index 4.
			int arg3 = (int)Lua.Translator.ToNumber(4);
			var ret = UnityEngine.Physics.OverlapSphereNonAlloc(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			UnityEngine.Collider[] arg2 = Lua.Translator.ToArray<UnityEngine.Collider>(3);
			int arg3 = (int)Lua.Translator.ToNumber(4);
			// The trigger mode at index 5 completes the longest shape.
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.OverlapSphereNonAlloc(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.OverlapSphereNonAlloc");
		return 0;
	}

	/// <summary>
	/// Wraps CapsuleCast. The capsule is given by two end points and a radius, and the sweep
	/// direction is at index 4. Branches with an out slot return the bool and the hit; the rest
	/// return the bool alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int CapsuleCast(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 4)
		{
			// Four arguments are the base form, read without a type check: the two points, the
			// radius and the direction.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			var ret = UnityEngine.Physics.CapsuleCast(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(LuaTable), null))
		{
			// Index 5 is the out placeholder and is never read.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			UnityEngine.RaycastHit arg4;
			var ret = UnityEngine.Physics.CapsuleCast(arg0, arg1, arg2, arg3, out arg4);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg4);
			return 2;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(LuaTable), typeof(float)))
		{
			// A number at index 5 selects maxDistance instead of an out slot.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			var ret = UnityEngine.Physics.CapsuleCast(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 6 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(LuaTable), null, typeof(float)))
		{
			// The out slot is at index 5, so maxDistance comes from index 6.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			UnityEngine.RaycastHit arg4;
			float arg5 = (float)LuaLib.LuaToNumber(L, 6);
			var ret = UnityEngine.Physics.CapsuleCast(arg0, arg1, arg2, arg3, out arg4, arg5);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg4);
			return 2;
		}
		else if (count == 6 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(LuaTable), typeof(float), typeof(int)))
		{
			// No out slot here: maxDistance is at index 5 and the layer mask at index 6.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			int arg5 = (int)LuaLib.LuaToNumber(L, 6);
			var ret = UnityEngine.Physics.CapsuleCast(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 7 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(LuaTable), typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// Adds the trigger mode at index 7 to the form without an out slot.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			int arg5 = (int)LuaLib.LuaToNumber(L, 6);
			UnityEngine.QueryTriggerInteraction arg6 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(7);
			var ret = UnityEngine.Physics.CapsuleCast(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 7 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(LuaTable), null, typeof(float), typeof(int)))
		{
			// The out slot is at index 5, with distance and mask shifted to indices 6 and 7.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			UnityEngine.RaycastHit arg4;
			float arg5 = (float)LuaLib.LuaToNumber(L, 6);
			int arg6 = (int)LuaLib.LuaToNumber(L, 7);
			var ret = UnityEngine.Physics.CapsuleCast(arg0, arg1, arg2, arg3, out arg4, arg5, arg6);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg4);
			return 2;
		}
		else if (count == 8)
		{
			// Eight arguments are taken on count alone as the full out-slot form. Index 5 is
			// skipped and the remaining numbers go through the translator.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			UnityEngine.RaycastHit arg4;
			float arg5 = (float)Lua.Translator.ToNumber(6);
			int arg6 = (int)Lua.Translator.ToNumber(7);
			UnityEngine.QueryTriggerInteraction arg7 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(8);
			var ret = UnityEngine.Physics.CapsuleCast(arg0, arg1, arg2, arg3, out arg4, arg5, arg6, arg7);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg4);
			return 2;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.CapsuleCast");
		return 0;
	}

	/// <summary>
	/// Routes to the SphereCast overloads. A Ray and radius start the Ray forms; an origin Vector3,
	/// radius and direction start the vector forms. Out-slot branches push two values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SphereCast(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			// Two arguments are always read as a Ray plus radius.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(float)))
		{
			// A Ray, radius and maxDistance, with both numbers read directly from L.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), null))
		{
			// The out placeholder is at index 3 after the radius. This pattern is tested after the
			// one that expects a number at index 3.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.RaycastHit arg2;
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, out arg2);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(LuaTable), null))
		{
			// Vector form in which the direction table sits at index 3 and the out slot at index
			// 4.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit arg3;
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, arg2, out arg3);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg3);
			return 2;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(float), typeof(int)))
		{
			// Ray form with radius, distance and mask at indices 2 to 4.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), null, typeof(float)))
		{
			// Ray form with the out slot at index 3. maxDistance is read from index 4.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.RaycastHit arg2;
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, out arg2, arg3);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), null, typeof(float), typeof(int)))
		{
			// Ray form with out slot, distance and layer mask. Index 3 is skipped.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.RaycastHit arg2;
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			int arg4 = (int)LuaLib.LuaToNumber(L, 5);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, out arg2, arg3, arg4);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// Ray form with no out slot, ending in the trigger mode at index 5.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(LuaTable), null, typeof(float)))
		{
			// Vector form with the out slot at index 4. maxDistance comes from index 5.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit arg3;
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, arg2, out arg3, arg4);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg3);
			return 2;
		}
		else if (count == 6 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(LuaTable), null, typeof(float), typeof(int)))
		{
			// Vector form with out slot, distance and mask, occupying indices 4 to 6.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit arg3;
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			int arg5 = (int)LuaLib.LuaToNumber(L, 6);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, arg2, out arg3, arg4, arg5);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg3);
			return 2;
		}
		else if (count == 6 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), null, typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// Ray form with the out slot and every optional argument. The trigger mode is at index
			// 6.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.RaycastHit arg2;
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			int arg4 = (int)LuaLib.LuaToNumber(L, 5);
			UnityEngine.QueryTriggerInteraction arg5 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, out arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg2);
			return 2;
		}
		else if (count == 7)
		{
			// Seven arguments are accepted by count alone as the full vector form with the out
			// slot at index 4.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit arg3;
			float arg4 = (float)Lua.Translator.ToNumber(5);
			int arg5 = (int)Lua.Translator.ToNumber(6);
			UnityEngine.QueryTriggerInteraction arg6 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(7);
			var ret = UnityEngine.Physics.SphereCast(arg0, arg1, arg2, out arg3, arg4, arg5, arg6);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg3);
			return 2;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.SphereCast");
		return 0;
	}

	/// <summary>
	/// Each count from 4 to 7 maps to one CapsuleCastAll overload, so only the count is checked.
	/// Every branch pushes the RaycastHit array as a single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int CapsuleCastAll(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 4)
		{
			// The two capsule end points, the radius and the direction make up the minimum call.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			var ret = UnityEngine.Physics.CapsuleCastAll(arg0, arg1, arg2, arg3);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 5)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			// Adds maxDistance at index 5.
			float arg4 = (float)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.CapsuleCastAll(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 6)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			float arg4 = (float)Lua.Translator.ToNumber(5);
			// Adds the layer mask at index 6.
			int arg5 = (int)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.CapsuleCastAll(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 7)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			float arg4 = (float)Lua.Translator.ToNumber(5);
			int arg5 = (int)Lua.Translator.ToNumber(6);
			// Adds the trigger mode at index 7.
			UnityEngine.QueryTriggerInteraction arg6 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(7);
			var ret = UnityEngine.Physics.CapsuleCastAll(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.CapsuleCastAll");
		return 0;
	}

	/// <summary>
	/// Buffer-filling variant of CapsuleCast. The RaycastHit buffer is always at index 5, after the
	/// direction, and Lua receives only the count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int CapsuleCastNonAlloc(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 5)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			// The buffer is converted with ToArray and filled by Physics, but it is not pushed
			// back.
			UnityEngine.RaycastHit[] arg4 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(5);
			var ret = UnityEngine.Physics.CapsuleCastNonAlloc(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 6)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			UnityEngine.RaycastHit[] arg4 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(5);
			// Adds maxDistance after the buffer at index 6.
			float arg5 = (float)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.CapsuleCastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 7)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			UnityEngine.RaycastHit[] arg4 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(5);
			float arg5 = (float)Lua.Translator.ToNumber(6);
			// Adds the layer mask at index 7.
			int arg6 = (int)Lua.Translator.ToNumber(7);
			var ret = UnityEngine.Physics.CapsuleCastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 8)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			UnityEngine.Vector3 arg3 = Lua.Translator.ToVector3(4);
			UnityEngine.RaycastHit[] arg4 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(5);
			float arg5 = (float)Lua.Translator.ToNumber(6);
			int arg6 = (int)Lua.Translator.ToNumber(7);
			// All eight arguments, ending in the trigger mode.
			UnityEngine.QueryTriggerInteraction arg7 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(8);
			var ret = UnityEngine.Physics.CapsuleCastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			Lua.Translator.Push(ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.CapsuleCastNonAlloc");
		return 0;
	}

	/// <summary>
	/// Dispatches SphereCastAll between the Ray-plus-radius forms and the origin-radius-direction
	/// forms. Every branch pushes the RaycastHit array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SphereCastAll(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			// Two arguments are always read as a Ray and a radius.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			var ret = UnityEngine.Physics.SphereCastAll(arg0, arg1);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(float)))
		{
			// A number at index 3 selects the Ray form with maxDistance.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			var ret = UnityEngine.Physics.SphereCastAll(arg0, arg1, arg2);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 3 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(LuaTable)))
		{
			// A table at index 3 selects the vector form, read as origin, radius and direction.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			var ret = UnityEngine.Physics.SphereCastAll(arg0, arg1, arg2);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(float), typeof(int)))
		{
			// Ray form with radius, distance and layer mask.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.SphereCastAll(arg0, arg1, arg2, arg3);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(LuaTable), typeof(float)))
		{
			// Vector form with maxDistance at index 4.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.SphereCastAll(arg0, arg1, arg2, arg3);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(LuaTable), typeof(float), typeof(int)))
		{
			// Vector form with distance and layer mask at indices 4 and 5.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			int arg4 = (int)LuaLib.LuaToNumber(L, 5);
			var ret = UnityEngine.Physics.SphereCastAll(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// Ray form ending with the trigger mode at index 5.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			float arg2 = (float)LuaLib.LuaToNumber(L, 3);
			int arg3 = (int)LuaLib.LuaToNumber(L, 4);
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.SphereCastAll(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 6)
		{
			// Six arguments are taken on count alone as the full vector form. Numbers are read
			// through the translator.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			float arg3 = (float)Lua.Translator.ToNumber(4);
			int arg4 = (int)Lua.Translator.ToNumber(5);
			UnityEngine.QueryTriggerInteraction arg5 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.SphereCastAll(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.SphereCastAll");
		return 0;
	}

	/// <summary>
	/// Buffer variant of SphereCast. The buffer's position depends on the form: index 3 in Ray
	/// forms and index 4 in vector forms. Only the count is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SphereCastNonAlloc(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 3)
		{
			// Three arguments are always read as a Ray, a radius and a buffer.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			UnityEngine.RaycastHit[] arg2 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(3);
			var ret = UnityEngine.Physics.SphereCastNonAlloc(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(UnityEngine.RaycastHit[]), typeof(float)))
		{
			// A RaycastHit[] check at index 3 marks the Ray form. maxDistance follows at index 4.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.RaycastHit[] arg2 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(3);
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			var ret = UnityEngine.Physics.SphereCastNonAlloc(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(LuaTable), typeof(UnityEngine.RaycastHit[])))
		{
			// A table at index 3 followed by a buffer at index 4 marks the vector form.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit[] arg3 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(4);
			var ret = UnityEngine.Physics.SphereCastNonAlloc(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(UnityEngine.RaycastHit[]), typeof(float), typeof(int)))
		{
			// Ray form with buffer, distance and layer mask.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.RaycastHit[] arg2 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(3);
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			int arg4 = (int)LuaLib.LuaToNumber(L, 5);
			var ret = UnityEngine.Physics.SphereCastNonAlloc(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(LuaTable), typeof(UnityEngine.RaycastHit[]), typeof(float)))
		{
			// Vector form with the buffer at index 4 and maxDistance at index 5.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit[] arg3 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(4);
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			var ret = UnityEngine.Physics.SphereCastNonAlloc(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 6 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(LuaTable), typeof(UnityEngine.RaycastHit[]), typeof(float), typeof(int)))
		{
			// Vector form adding the layer mask at index 6.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit[] arg3 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(4);
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			int arg5 = (int)LuaLib.LuaToNumber(L, 6);
			var ret = UnityEngine.Physics.SphereCastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 6 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(float), typeof(UnityEngine.RaycastHit[]), typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// Ray form with every optional argument, ending in the trigger mode at index 6.
			UnityEngine.Ray arg0 = Lua.Translator.ToRay(1);
			float arg1 = (float)LuaLib.LuaToNumber(L, 2);
			UnityEngine.RaycastHit[] arg2 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(3);
			float arg3 = (float)LuaLib.LuaToNumber(L, 4);
			int arg4 = (int)LuaLib.LuaToNumber(L, 5);
			UnityEngine.QueryTriggerInteraction arg5 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.SphereCastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 7)
		{
			// Seven arguments are accepted by count alone as the full vector form.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit[] arg3 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(4);
			float arg4 = (float)Lua.Translator.ToNumber(5);
			int arg5 = (int)Lua.Translator.ToNumber(6);
			UnityEngine.QueryTriggerInteraction arg6 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(7);
			var ret = UnityEngine.Physics.SphereCastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			Lua.Translator.Push(ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.SphereCastNonAlloc");
		return 0;
	}

	/// <summary>
	/// Count-only dispatch over the three CheckSphere overloads. Each returns whether anything
	/// overlaps the sphere.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int CheckSphere(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			// Centre and radius.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			var ret = UnityEngine.Physics.CheckSphere(arg0, arg1);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			// Adds the layer mask.
			int arg2 = (int)Lua.Translator.ToNumber(3);
			var ret = UnityEngine.Physics.CheckSphere(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			float arg1 = (float)Lua.Translator.ToNumber(2);
			int arg2 = (int)Lua.Translator.ToNumber(3);
			// Adds the trigger mode at index 4.
			UnityEngine.QueryTriggerInteraction arg3 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(4);
			var ret = UnityEngine.Physics.CheckSphere(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.CheckSphere");
		return 0;
	}

	/// <summary>
	/// Count-only dispatch for CheckCapsule. The capsule is given by two points and a radius, with
	/// the mask and trigger mode optional.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int CheckCapsule(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 3)
		{
			// The minimum call: both end points and the radius.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			var ret = UnityEngine.Physics.CheckCapsule(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			// Layer mask at index 4.
			int arg3 = (int)Lua.Translator.ToNumber(4);
			var ret = UnityEngine.Physics.CheckCapsule(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			float arg2 = (float)Lua.Translator.ToNumber(3);
			int arg3 = (int)Lua.Translator.ToNumber(4);
			// Trigger mode at index 5.
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.CheckCapsule(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.CheckCapsule");
		return 0;
	}

	/// <summary>
	/// Count-only dispatch for CheckBox: centre and half extents, then an optional orientation,
	/// layer mask and trigger mode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int CheckBox(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			// Two Vector3s give the centre and the half extents. The orientation is left to the
			// Physics default.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			var ret = UnityEngine.Physics.CheckBox(arg0, arg1);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 3)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			// ToQuaternion reads the orientation from index 3.
			UnityEngine.Quaternion arg2 = Lua.Translator.ToQuaternion(3);
			var ret = UnityEngine.Physics.CheckBox(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Quaternion arg2 = Lua.Translator.ToQuaternion(3);
			// Adds the layer mask at index 4.
			int arg3 = (int)Lua.Translator.ToNumber(4);
			var ret = UnityEngine.Physics.CheckBox(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Quaternion arg2 = Lua.Translator.ToQuaternion(3);
			int arg3 = (int)Lua.Translator.ToNumber(4);
			// Adds the trigger mode at index 5.
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.CheckBox(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.CheckBox");
		return 0;
	}

	/// <summary>
	/// Same argument layout as CheckBox, but each branch returns the Collider array instead of a
	/// bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OverlapBox(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			// Centre and half extents only.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			var ret = UnityEngine.Physics.OverlapBox(arg0, arg1);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 3)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			// Adds the orientation at index 3.
			UnityEngine.Quaternion arg2 = Lua.Translator.ToQuaternion(3);
			var ret = UnityEngine.Physics.OverlapBox(arg0, arg1, arg2);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Quaternion arg2 = Lua.Translator.ToQuaternion(3);
			// Adds the layer mask at index 4.
			int arg3 = (int)Lua.Translator.ToNumber(4);
			var ret = UnityEngine.Physics.OverlapBox(arg0, arg1, arg2, arg3);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 5)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Quaternion arg2 = Lua.Translator.ToQuaternion(3);
			int arg3 = (int)Lua.Translator.ToNumber(4);
			// Adds the trigger mode at index 5.
			UnityEngine.QueryTriggerInteraction arg4 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.OverlapBox(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.OverlapBox");
		return 0;
	}

	/// <summary>
	/// Unlike OverlapBox, the Collider buffer sits at index 3, before the orientation. Every other
	/// optional argument therefore moves one index later, and only the hit count is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int OverlapBoxNonAlloc(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 3)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			// The buffer is converted with ToArray and filled by Physics, but it is not pushed
			// back.
			UnityEngine.Collider[] arg2 = Lua.Translator.ToArray<UnityEngine.Collider>(3);
			var ret = UnityEngine.Physics.OverlapBoxNonAlloc(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Collider[] arg2 = Lua.Translator.ToArray<UnityEngine.Collider>(3);
			// The orientation is read from index 4 here, not index 3 as in OverlapBox.
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			var ret = UnityEngine.Physics.OverlapBoxNonAlloc(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Collider[] arg2 = Lua.Translator.ToArray<UnityEngine.Collider>(3);
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			// Layer mask at index 5.
			int arg4 = (int)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.OverlapBoxNonAlloc(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 6)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Collider[] arg2 = Lua.Translator.ToArray<UnityEngine.Collider>(3);
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			int arg4 = (int)Lua.Translator.ToNumber(5);
			// Trigger mode at index 6.
			UnityEngine.QueryTriggerInteraction arg5 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.OverlapBoxNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.OverlapBoxNonAlloc");
		return 0;
	}

	/// <summary>
	/// Count-only dispatch for BoxCastAll: centre, half extents and direction, then optional
	/// orientation, distance, mask and trigger mode. Each branch pushes the RaycastHit array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int BoxCastAll(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 3)
		{
			// Three Vector3s are the minimum call.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			var ret = UnityEngine.Physics.BoxCastAll(arg0, arg1, arg2);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 4)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			// Orientation at index 4.
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			var ret = UnityEngine.Physics.BoxCastAll(arg0, arg1, arg2, arg3);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 5)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			// maxDistance at index 5.
			float arg4 = (float)Lua.Translator.ToNumber(5);
			var ret = UnityEngine.Physics.BoxCastAll(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 6)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			float arg4 = (float)Lua.Translator.ToNumber(5);
			// Layer mask at index 6.
			int arg5 = (int)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.BoxCastAll(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		else if (count == 7)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			float arg4 = (float)Lua.Translator.ToNumber(5);
			int arg5 = (int)Lua.Translator.ToNumber(6);
			// Trigger mode at index 7.
			UnityEngine.QueryTriggerInteraction arg6 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(7);
			var ret = UnityEngine.Physics.BoxCastAll(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			Lua.Translator.Push((Array)ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.BoxCastAll");
		return 0;
	}

	/// <summary>
	/// Buffer variant of BoxCast. The RaycastHit buffer is at index 4, ahead of the orientation, so
	/// later arguments shift by one compared with BoxCastAll. Lua receives only the count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int BoxCastNonAlloc(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 4)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			// The buffer is converted with ToArray and filled by Physics, but the array is not
			// returned.
			UnityEngine.RaycastHit[] arg3 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(4);
			var ret = UnityEngine.Physics.BoxCastNonAlloc(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit[] arg3 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(4);
			// Orientation at index 5.
			UnityEngine.Quaternion arg4 = Lua.Translator.ToQuaternion(5);
			var ret = UnityEngine.Physics.BoxCastNonAlloc(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 6)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit[] arg3 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(4);
			UnityEngine.Quaternion arg4 = Lua.Translator.ToQuaternion(5);
			// maxDistance at index 6.
			float arg5 = (float)Lua.Translator.ToNumber(6);
			var ret = UnityEngine.Physics.BoxCastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 7)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit[] arg3 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(4);
			UnityEngine.Quaternion arg4 = Lua.Translator.ToQuaternion(5);
			float arg5 = (float)Lua.Translator.ToNumber(6);
			// Layer mask at index 7.
			int arg6 = (int)Lua.Translator.ToNumber(7);
			var ret = UnityEngine.Physics.BoxCastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 8)
		{
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit[] arg3 = Lua.Translator.ToArray<UnityEngine.RaycastHit>(4);
			UnityEngine.Quaternion arg4 = Lua.Translator.ToQuaternion(5);
			float arg5 = (float)Lua.Translator.ToNumber(6);
			int arg6 = (int)Lua.Translator.ToNumber(7);
			// Trigger mode at index 8, the longest shape.
			UnityEngine.QueryTriggerInteraction arg7 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(8);
			var ret = UnityEngine.Physics.BoxCastNonAlloc(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			Lua.Translator.Push(ret);
    		return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.BoxCastNonAlloc");
		return 0;
	}

	/// <summary>
	/// Dispatches the BoxCast overloads. Forms with an out slot keep it at index 4, which moves the
	/// orientation to index 5; forms without one take the orientation at index 4. Out-slot branches
	/// push the bool and the hit.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int BoxCast(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 3)
		{
			// Three arguments are read as centre, half extents and direction without a check.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), null))
		{
			// Index 4 is the out placeholder. This pattern is tried before the one expecting an
			// orientation table in the same position.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit arg3;
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2, out arg3);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg3);
			return 2;
		}
		else if (count == 4 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), typeof(LuaTable)))
		{
			// A table at index 4 is read as the orientation quaternion.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2, arg3);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), typeof(float)))
		{
			// Orientation at index 4 and maxDistance at index 5.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2, arg3, arg4);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 5 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), null, typeof(LuaTable)))
		{
			// Out slot at index 4, so the orientation is read from index 5.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit arg3;
			UnityEngine.Quaternion arg4 = Lua.Translator.ToQuaternion(5);
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2, out arg3, arg4);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg3);
			return 2;
		}
		else if (count == 6 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), null, typeof(LuaTable), typeof(float)))
		{
			// Out slot at index 4, orientation at index 5 and maxDistance at index 6.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit arg3;
			UnityEngine.Quaternion arg4 = Lua.Translator.ToQuaternion(5);
			float arg5 = (float)LuaLib.LuaToNumber(L, 6);
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2, out arg3, arg4, arg5);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg3);
			return 2;
		}
		else if (count == 6 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(int)))
		{
			// Without an out slot, distance and mask are at indices 5 and 6.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			int arg5 = (int)LuaLib.LuaToNumber(L, 6);
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2, arg3, arg4, arg5);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 7 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), typeof(float), typeof(int), typeof(UnityEngine.QueryTriggerInteraction)))
		{
			// Adds the trigger mode at index 7 to the form without an out slot.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.Quaternion arg3 = Lua.Translator.ToQuaternion(4);
			float arg4 = (float)LuaLib.LuaToNumber(L, 5);
			int arg5 = (int)LuaLib.LuaToNumber(L, 6);
			UnityEngine.QueryTriggerInteraction arg6 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(7);
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			Lua.Translator.Push(ret);
    		return 1;
		}
		else if (count == 7 && Lua.Translator.CheckTypes(1, typeof(LuaTable), typeof(LuaTable), typeof(LuaTable), null, typeof(LuaTable), typeof(float), typeof(int)))
		{
			// Out-slot form with orientation, distance and mask at indices 5 to 7.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit arg3;
			UnityEngine.Quaternion arg4 = Lua.Translator.ToQuaternion(5);
			float arg5 = (float)LuaLib.LuaToNumber(L, 6);
			int arg6 = (int)LuaLib.LuaToNumber(L, 7);
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2, out arg3, arg4, arg5, arg6);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg3);
			return 2;
		}
		else if (count == 8)
		{
			// Eight arguments are accepted by count alone as the complete out-slot form. Index 4
			// is never read.
			UnityEngine.Vector3 arg0 = Lua.Translator.ToVector3(1);
			UnityEngine.Vector3 arg1 = Lua.Translator.ToVector3(2);
			UnityEngine.Vector3 arg2 = Lua.Translator.ToVector3(3);
			UnityEngine.RaycastHit arg3;
			UnityEngine.Quaternion arg4 = Lua.Translator.ToQuaternion(5);
			float arg5 = (float)Lua.Translator.ToNumber(6);
			int arg6 = (int)Lua.Translator.ToNumber(7);
			UnityEngine.QueryTriggerInteraction arg7 = (UnityEngine.QueryTriggerInteraction)(int)Lua.Translator.ToNumber(8);
			var ret = UnityEngine.Physics.BoxCast(arg0, arg1, arg2, out arg3, arg4, arg5, arg6, arg7);
			Lua.Translator.Push(ret);
			Lua.Translator.Push(arg3);
			return 2;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.BoxCast");
		return 0;
	}

	/// <summary>
	/// Turns collision between two specific colliders off or on. Nothing is pushed, so both success
	/// branches return 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IgnoreCollision(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			// ToAny returns an object, and the explicit cast throws InvalidCastException if the
			// value is not a Collider.
			UnityEngine.Collider arg0 = (UnityEngine.Collider)Lua.Translator.ToAny(1);
			UnityEngine.Collider arg1 = (UnityEngine.Collider)Lua.Translator.ToAny(2);
			UnityEngine.Physics.IgnoreCollision(arg0, arg1);
			return 0;
		}
		else if (count == 3)
		{
			UnityEngine.Collider arg0 = (UnityEngine.Collider)Lua.Translator.ToAny(1);
			UnityEngine.Collider arg1 = (UnityEngine.Collider)Lua.Translator.ToAny(2);
			// The bool at index 3 is passed as the ignore flag; the two-argument branch leaves it
			// to the Physics default.
			bool arg2 = Lua.Translator.ToBoolean(3);
			UnityEngine.Physics.IgnoreCollision(arg0, arg1, arg2);
			return 0;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.IgnoreCollision");
		return 0;
	}

	/// <summary>
	/// Same shape as IgnoreCollision, but it works on two layer numbers instead of collider
	/// objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IgnoreLayerCollision(LuaState L)
	{
        int count = LuaLib.LuaGetTop(L);
		NorneLix.Lua Lua = NorneLix.Lua.Inst;

		if (count == 2)
		{
			// Layer numbers are truncated to int. For example, 8.9 becomes layer 8.
			int arg0 = (int)Lua.Translator.ToNumber(1);
			int arg1 = (int)Lua.Translator.ToNumber(2);
			UnityEngine.Physics.IgnoreLayerCollision(arg0, arg1);
			return 0;
		}
		else if (count == 3)
		{
			int arg0 = (int)Lua.Translator.ToNumber(1);
			int arg1 = (int)Lua.Translator.ToNumber(2);
			// The bool at index 3 chooses whether the layer pair is ignored.
			bool arg2 = Lua.Translator.ToBoolean(3);
			UnityEngine.Physics.IgnoreLayerCollision(arg0, arg1, arg2);
			return 0;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Physics.IgnoreLayerCollision");
		return 0;
	}

	/// <summary>
	/// Unlike the other callbacks, this one does not branch on count. It relies on
	/// CheckArgsCount(2) to enforce exactly two arguments before reading them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetIgnoreLayerCollision(LuaState L)
	{
        NorneLix.Lua Lua = NorneLix.Lua.Inst;
        Lua.CheckArgsCount(2);
		int arg0 = (int)Lua.Translator.ToNumber(1);
		int arg1 = (int)Lua.Translator.ToNumber(2);
		// Returns one bool saying whether collisions between the two layers are currently ignored.
		bool ret = UnityEngine.Physics.GetIgnoreLayerCollision(arg0, arg1);
		Lua.Translator.Push(ret);
		return 1;
	}
}
