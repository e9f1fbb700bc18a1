/*
 * Exposes UnityEngine.Transform to Lua scripts. Regist builds a table of named static callbacks
 * and a table of getter/setter pairs, then hands both to RegistLib under the name
 * UnityEngine.Transform. Every callback reads its arguments from the Lua stack through the
 * translator of the shared Lua.Inst, with the Transform itself in slot 1. It then calls the
 * matching Unity or DOTween member, pushes any result and returns how many values it pushed.
 * Overloads are chosen by argument count and, where counts collide, by CheckTypes tests tried in
 * source order. The DO* entries wrap DOTween shortcut extensions and hand the created tween back
 * to the script.
 */
using KeraLua;
using NLua;
using NorneLix;
using System;
using AOT;
using DG.Tweening;



/// <summary>
/// All members are static. Values are read and pushed through the translator of Lua.Inst, while the
/// LuaState argument L is used only for raw calls such as LuaGetTop, LuaToNumber, LuaToBoolean and
/// LuaLError.
/// </summary>
public class TransformWrap
{
	/// <summary>
	/// The one Type object handed to RegistLib and returned by GetClassType, so both refer to the
	/// same System.Type.
	/// </summary>
	static Type classType = typeof(UnityEngine.Transform);

	/// <summary>
	/// Builds the name-to-callback tables and registers them on the interpreter passed in. It
	/// touches no Transform, so it needs nothing but that interpreter.
	/// </summary>
	public static void Regist(NorneLix.Lua lua)
	{
		// Maps each script-visible method name to its static callback. The DO* names present
		// DOTween tweens as if they were Transform methods, and __eq installs the equality
		// metamethod that Lua consults for the == operator.
		LuaMethod[] methods = new LuaMethod[]{
			new LuaMethod("New", _CreateTransform),
			new LuaMethod("GetClassType",  GetClassType),
			new LuaMethod("SetParent", SetParent),
			new LuaMethod("Translate", Translate),
			new LuaMethod("Rotate", Rotate),
			new LuaMethod("RotateAround", RotateAround),
			new LuaMethod("LookAt", LookAt),
			new LuaMethod("TransformDirection", TransformDirection),
			new LuaMethod("InverseTransformDirection", InverseTransformDirection),
			new LuaMethod("TransformVector", TransformVector),
			new LuaMethod("InverseTransformVector", InverseTransformVector),
			new LuaMethod("TransformPoint", TransformPoint),
			new LuaMethod("InverseTransformPoint", InverseTransformPoint),
			new LuaMethod("DetachChildren", DetachChildren),
			new LuaMethod("SetAsFirstSibling", SetAsFirstSibling),
			new LuaMethod("SetAsLastSibling", SetAsLastSibling),
			new LuaMethod("SetSiblingIndex", SetSiblingIndex),
			new LuaMethod("GetSiblingIndex", GetSiblingIndex),
			new LuaMethod("Find", Find),
			new LuaMethod("IsChildOf", IsChildOf),
			new LuaMethod("FindChild", FindChild),
			new LuaMethod("GetEnumerator", GetEnumerator),
			new LuaMethod("GetChild", GetChild),
			new LuaMethod("DOMove", DOMove),
			new LuaMethod("DOMoveX", DOMoveX),
			new LuaMethod("DOMoveY", DOMoveY),
			new LuaMethod("DOMoveZ", DOMoveZ),
			new LuaMethod("DOLocalMove", DOLocalMove),
			new LuaMethod("DOLocalMoveX", DOLocalMoveX),
			new LuaMethod("DOLocalMoveY", DOLocalMoveY),
			new LuaMethod("DOLocalMoveZ", DOLocalMoveZ),
			new LuaMethod("DORotate", DORotate),
			new LuaMethod("DORotateQuaternion", DORotateQuaternion),
			new LuaMethod("DOLocalRotate", DOLocalRotate),
			new LuaMethod("DOLocalRotateQuaternion", DOLocalRotateQuaternion),
			new LuaMethod("DOScale", DOScale),
			new LuaMethod("DOScaleX", DOScaleX),
			new LuaMethod("DOScaleY", DOScaleY),
			new LuaMethod("DOScaleZ", DOScaleZ),
			new LuaMethod("DOLookAt", DOLookAt),
			new LuaMethod("DOPunchPosition", DOPunchPosition),
			new LuaMethod("DOPunchScale", DOPunchScale),
			new LuaMethod("DOPunchRotation", DOPunchRotation),
			new LuaMethod("DOShakePosition", DOShakePosition),
			new LuaMethod("DOShakeRotation", DOShakeRotation),
			new LuaMethod("DOShakeScale", DOShakeScale),
			new LuaMethod("DOJump", DOJump),
			new LuaMethod("DOLocalJump", DOLocalJump),
			new LuaMethod("DOPath", DOPath),
			new LuaMethod("DOLocalPath", DOLocalPath),
			new LuaMethod("DOBlendableMoveBy", DOBlendableMoveBy),
			new LuaMethod("DOBlendableLocalMoveBy", DOBlendableLocalMoveBy),
			new LuaMethod("DOBlendableRotateBy", DOBlendableRotateBy),
			new LuaMethod("DOBlendableLocalRotateBy", DOBlendableLocalRotateBy),
			new LuaMethod("DOBlendableScaleBy", DOBlendableScaleBy),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Property table in which each entry pairs a getter with a setter. Entries whose setter is
		// null (worldToLocalMatrix, localToWorldMatrix, root, childCount, lossyScale) register no
		// write path here.
		LuaField[] fields = new LuaField[]{
			new LuaField("position", get_position, set_position),
			new LuaField("localPosition", get_localPosition, set_localPosition),
			new LuaField("eulerAngles", get_eulerAngles, set_eulerAngles),
			new LuaField("localEulerAngles", get_localEulerAngles, set_localEulerAngles),
			new LuaField("right", get_right, set_right),
			new LuaField("up", get_up, set_up),
			new LuaField("forward", get_forward, set_forward),
			new LuaField("rotation", get_rotation, set_rotation),
			new LuaField("localRotation", get_localRotation, set_localRotation),
			new LuaField("localScale", get_localScale, set_localScale),
			new LuaField("parent", get_parent, set_parent),
			new LuaField("worldToLocalMatrix", get_worldToLocalMatrix, null),
			new LuaField("localToWorldMatrix", get_localToWorldMatrix, null),
			new LuaField("root", get_root, null),
			new LuaField("childCount", get_childCount, null),
			new LuaField("lossyScale", get_lossyScale, null),
			new LuaField("hasChanged", get_hasChanged, set_hasChanged),
		};

		// The string is the name the library is registered under, and UnityEngine.Component is
		// passed alongside the Transform type.
		lua.RegistLib("UnityEngine.Transform", classType, methods, fields, typeof(UnityEngine.Component));
	}

	/// <summary>
	/// Bound to New. Instead of building an object it reports a Lua error, so scripts obtain
	/// Transforms from existing objects, for example through parent, root, Find or GetChild. The
	/// MonoPInvokeCallback attribute on this and every other callback marks it as callable from
	/// native Lua code under ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int _CreateTransform(KeraLua.LuaState L)
	{
		// Returning 0 means no values are pushed for the caller.
		LuaLib.LuaLError(L, "Transform class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Ignores every argument and reports one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetClassType(KeraLua.LuaState L)
	{
		// Pushes the Type itself, not a Transform instance.
		Lua.Inst.Translator.Push(classType);
		return 1;
	}

	/// <summary>
	/// Pattern shared by every get_ callback: slot 1 must convert to the Transform whose property
	/// is read. If it does not, a Lua error naming the property is reported. Otherwise the value is
	/// pushed and 1 is returned as the result count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_position(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		// Slot 1 is the receiver, because a property read passes the indexed object first.
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index position on a nil(c#) value");
		}

		// position is in world space, whereas localPosition below is relative to the parent.
		lua.Translator.Push(obj.position);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_localPosition(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index localPosition on a nil(c#) value");
		}

		lua.Translator.Push(obj.localPosition);
		return 1;
	}

	/// <summary>
	/// Pushes the world rotation as Euler angles in degrees, derived by Unity from rotation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_eulerAngles(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index eulerAngles on a nil(c#) value");
		}

		lua.Translator.Push(obj.eulerAngles);
		return 1;
	}

	/// <summary>
	/// Same as eulerAngles but relative to the parent's rotation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_localEulerAngles(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index localEulerAngles on a nil(c#) value");
		}

		lua.Translator.Push(obj.localEulerAngles);
		return 1;
	}

	/// <summary>
	/// right, up and forward are the Transform's world-space axis directions, each pushed as a
	/// Vector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_right(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index right on a nil(c#) value");
		}

		lua.Translator.Push(obj.right);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_up(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index up on a nil(c#) value");
		}

		lua.Translator.Push(obj.up);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_forward(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index forward on a nil(c#) value");
		}

		lua.Translator.Push(obj.forward);
		return 1;
	}

	/// <summary>
	/// Pushes a Quaternion, and the matching setter reads it back with ToQuaternion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_rotation(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index rotation on a nil(c#) value");
		}

		lua.Translator.Push(obj.rotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_localRotation(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index localRotation on a nil(c#) value");
		}

		lua.Translator.Push(obj.localRotation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_localScale(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index localScale on a nil(c#) value");
		}

		lua.Translator.Push(obj.localScale);
		return 1;
	}

	/// <summary>
	/// For a Transform at the top of its hierarchy parent is null, and that null is what gets
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_parent(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index parent on a nil(c#) value");
		}

		lua.Translator.Push(obj.parent);
		return 1;
	}

	/// <summary>
	/// Both matrix getters use PushValue rather than Push for the Matrix4x4 result, and neither has
	/// a setter registered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_worldToLocalMatrix(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index worldToLocalMatrix on a nil(c#) value");
		}

		lua.Translator.PushValue(obj.worldToLocalMatrix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_localToWorldMatrix(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index localToWorldMatrix on a nil(c#) value");
		}

		lua.Translator.PushValue(obj.localToWorldMatrix);
		return 1;
	}

	/// <summary>
	/// root is the topmost Transform above this one; for a Transform with no parent it is the
	/// Transform itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_root(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index root on a nil(c#) value");
		}

		lua.Translator.Push(obj.root);
		return 1;
	}

	/// <summary>
	/// Counts direct children only. It pairs with GetChild, whose valid indices run from 0 to
	/// childCount - 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_childCount(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index childCount on a nil(c#) value");
		}

		lua.Translator.Push(obj.childCount);
		return 1;
	}

	/// <summary>
	/// lossyScale is the world scale combined from all ancestors. Unity offers it read-only, and
	/// here it is registered without a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_lossyScale(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index lossyScale on a nil(c#) value");
		}

		lua.Translator.Push(obj.lossyScale);
		return 1;
	}

	/// <summary>
	/// hasChanged is a flag Unity raises when the Transform is modified; scripts can clear it
	/// through set_hasChanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int get_hasChanged(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);

		if( obj == null)
		{
			LuaLib.LuaLError(L, "attempt to index hasChanged on a nil(c#) value");
		}

		lua.Translator.Push(obj.hasChanged);
		return 1;
	}

	/// <summary>
	/// Pattern shared by every set_ callback: slot 1 is the Transform and slot 2 the new value. The
	/// value is converted with ToVector3, ToQuaternion, ToAny or ToBoolean to match the property
	/// type. Nothing is pushed, so 0 is returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_position(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		// Slot 2 is read as a Vector3 in world space. Assigning it moves children with the
		// Transform.
		obj.position = lua.Translator.ToVector3(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_localPosition(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.localPosition = lua.Translator.ToVector3(2);
		return 0;
	}

	/// <summary>
	/// The vector is Euler angles in degrees that Unity turns into a rotation. Reading eulerAngles
	/// back can give an equivalent but different triple, for example 370 on an axis comes back as
	/// 10.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_eulerAngles(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.eulerAngles = lua.Translator.ToVector3(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_localEulerAngles(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.localEulerAngles = lua.Translator.ToVector3(2);
		return 0;
	}

	/// <summary>
	/// Assigning right, up or forward rotates the Transform so that axis points along the given
	/// vector.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_right(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.right = lua.Translator.ToVector3(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_up(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.up = lua.Translator.ToVector3(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_forward(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.forward = lua.Translator.ToVector3(2);
		return 0;
	}

	/// <summary>
	/// Slot 2 is read as a Quaternion, not as Euler angles; eulerAngles takes degree triples.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_rotation(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.rotation = lua.Translator.ToQuaternion(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_localRotation(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.localRotation = lua.Translator.ToQuaternion(2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_localScale(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.localScale = lua.Translator.ToVector3(2);
		return 0;
	}

	/// <summary>
	/// Assigning parent this way keeps the world pose, matching SetParent with worldPositionStays
	/// true.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_parent(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		// No type check runs first, so slot 2 has to convert to a Transform or the explicit cast
		// fails.
		obj.parent = (UnityEngine.Transform)lua.Translator.ToAny(2);
		return 0;
	}

	/// <summary>
	/// Writes the flag from slot 2, read with ToBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int set_hasChanged(KeraLua.LuaState L)
	{
		Lua lua = Lua.Inst;
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.hasChanged = lua.Translator.ToBoolean(2);
		return 0;
	}

	/// <summary>
	/// Overloads are chosen by argument count alone. Two arguments call SetParent(parent), three
	/// also pass slot 3 as worldPositionStays, and any other count reports an error naming the
	/// method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SetParent(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			// Same unchecked cast as set_parent: slot 2 must convert to a Transform.
			var arg0 = (UnityEngine.Transform)lua.Translator.ToAny(2);
			obj.SetParent(arg0);
			return 0;
		}

		if( argc == 3 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (UnityEngine.Transform)lua.Translator.ToAny(2);
			// With false, the local position, rotation and scale are kept and the world pose
			// shifts under the new parent. With true, Unity adjusts the local values so the world
			// pose stays put.
			var arg1 = lua.Translator.ToBoolean(3);
			obj.SetParent(arg0,arg1);
			return 0;
		}
		// Reached only when the count is neither 2 nor 3.
		LuaLib.LuaLError(L, "invalid arguments to method: Transform.SetParent");
		return 0;
	}

	/// <summary>
	/// Resolves Transform.Translate overloads; branches are tried top to bottom and the first match
	/// wins. Count 2 takes a vector with no type check. Count 3 tests slot 3 for a Transform before
	/// testing for Space. Count 4 takes three numbers. Count 5 repeats the Transform-then-Space
	/// order on slot 5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Translate(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			obj.Translate(arg0);
			return 0;
		}
		else if( argc==3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(UnityEngine.Transform)) )
		{
			// Slot 3 is a Transform, so the move vector is applied in that Transform's local
			// coordinate system.
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			var arg1 = lua.Translator.ToObject<UnityEngine.Transform>(3);
			obj.Translate(arg0,arg1);
			return 0;
		}
		else if( argc==3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(UnityEngine.Space)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			// Slot 3 holds the Space by its numeric value, cast straight to the enum. In Unity's
			// enum 0 is World and 1 is Self, so passing 1 moves along the Transform's own axes.
			var arg1 = (UnityEngine.Space)lua.Translator.ToNumber(3);
			obj.Translate(arg0,arg1);
			return 0;
		}

		else if( argc == 4 )
		{
			// Four arguments mean x, y and z as separate numbers without type checks. For example
			// (t, 1, 0, 2) calls Translate(1, 0, 2), which by Unity's default moves in the
			// Transform's own space.
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (float)lua.Translator.ToNumber(2);
			var arg1 = (float)lua.Translator.ToNumber(3);
			var arg2 = (float)lua.Translator.ToNumber(4);
			obj.Translate(arg0,arg1,arg2);
			return 0;
		}
		else if( argc==5 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(float), typeof(UnityEngine.Transform)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			// Once CheckTypes has accepted the slots, the numbers are read straight from L with
			// LuaToNumber instead of through the translator.
			var arg0 = (float)LuaLib.LuaToNumber(L, 2);
			var arg1 = (float)LuaLib.LuaToNumber(L, 3);
			var arg2 = (float)LuaLib.LuaToNumber(L, 4);
			var arg3 = lua.Translator.ToObject<UnityEngine.Transform>(5);
			obj.Translate(arg0,arg1,arg2,arg3);
			return 0;
		}
		else if( argc==5 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(float), typeof(UnityEngine.Space)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (float)LuaLib.LuaToNumber(L, 2);
			var arg1 = (float)LuaLib.LuaToNumber(L, 3);
			var arg2 = (float)LuaLib.LuaToNumber(L, 4);
			// The fifth slot is converted to Space through its number, as in the three-argument
			// Space form.
			var arg3 = (UnityEngine.Space)lua.Translator.ToNumber(5);
			obj.Translate(arg0,arg1,arg2,arg3);
			return 0;
		}

		// Reached for counts other than 2 to 5, or for a 3- or 5-argument call whose last slot
		// passes neither type test.
		LuaLib.LuaLError(L, "invalid arguments to method: Transform.Translate");
		return 0;
	}

	/// <summary>
	/// Resolves Transform.Rotate overloads in source order. For 3 arguments, the float test on slot
	/// 3 runs before the Space test. For 4 arguments, the vector-angle-Space form is tried before
	/// three separate angles. Counts 2 and 5 are accepted without type checks.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Rotate(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			// A single vector is taken as Euler angles in degrees.
			obj.Rotate(arg0);
			return 0;
		}
		else if( argc==3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(float)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			var arg1 = (float)LuaLib.LuaToNumber(L, 3);
			// In the vector-and-float form the vector is the axis and the float the angle in
			// degrees. For example ((0,1,0), 90) gives a quarter turn about Y.
			obj.Rotate(arg0,arg1);
			return 0;
		}
		else if( argc==3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(UnityEngine.Space)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			var arg1 = (UnityEngine.Space)lua.Translator.ToNumber(3);
			obj.Rotate(arg0,arg1);
			return 0;
		}

		else if( argc == 4 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(float), typeof(UnityEngine.Space)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			var arg1 = (float)LuaLib.LuaToNumber(L, 3);
			// The angle-about-axis form with an explicit Space in slot 4, converted from its
			// number.
			var arg2 = (UnityEngine.Space)lua.Translator.ToNumber(4);
			obj.Rotate(arg0,arg1,arg2);
			return 0;
		}
		else if( argc==4 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(float)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			// Three numbers are the Euler angles x, y and z in degrees.
			var arg0 = (float)LuaLib.LuaToNumber(L, 2);
			var arg1 = (float)LuaLib.LuaToNumber(L, 3);
			var arg2 = (float)LuaLib.LuaToNumber(L, 4);
			obj.Rotate(arg0,arg1,arg2);
			return 0;
		}

		else if( argc == 5 )
		{
			// Five arguments add a Space in slot 5, cast from its number as in Translate.
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (float)lua.Translator.ToNumber(2);
			var arg1 = (float)lua.Translator.ToNumber(3);
			var arg2 = (float)lua.Translator.ToNumber(4);
			var arg3 = (UnityEngine.Space)lua.Translator.ToNumber(5);
			obj.Rotate(arg0,arg1,arg2,arg3);
			return 0;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: Transform.Rotate");
		return 0;
	}

	/// <summary>
	/// Takes the Transform, a world point, an axis and an angle in degrees. The Transform orbits
	/// the point about the axis, so both its position and rotation change.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int RotateAround(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		// The count is checked against 4 before any slot is read.
		lua.CheckArgsCount(4);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var arg0 = lua.Translator.ToVector3(2);
		var arg1 = lua.Translator.ToVector3(3);
		var arg2 = (float)lua.Translator.ToNumber(4);
		obj.RotateAround(arg0,arg1,arg2);
		return 0;
	}

	/// <summary>
	/// Overloads are told apart by CheckTypes: a table in slot 2 is read as a world point, a
	/// Transform as a target whose position is faced. The three-argument forms add a world-up
	/// vector in slot 3. Every branch is type checked, so any call that matches none of them
	/// reaches the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int LookAt(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(LuaTable)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			obj.LookAt(arg0);
			return 0;
		}
		else if( argc==2 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(UnityEngine.Transform)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToObject<UnityEngine.Transform>(2);
			obj.LookAt(arg0);
			return 0;
		}

		else if( argc == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(LuaTable)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			var arg1 = lua.Translator.ToVector3(3);
			// The second vector is the world-up hint Unity uses to orient the Transform's up axis
			// while facing the point.
			obj.LookAt(arg0,arg1);
			return 0;
		}
		else if( argc==3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(UnityEngine.Transform), typeof(LuaTable)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToObject<UnityEngine.Transform>(2);
			var arg1 = lua.Translator.ToVector3(3);
			obj.LookAt(arg0,arg1);
			return 0;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: Transform.LookAt");
		return 0;
	}

	/// <summary>
	/// Two arguments take a Vector3 and four take x, y and z; either way one Vector3 is pushed. The
	/// direction is rotated from local to world space without applying scale or position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int TransformDirection(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			UnityEngine.Vector3 o=obj.TransformDirection(arg0);
			lua.Translator.Push(o);
			return 1;
		}

		else if( argc == 4 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (float)lua.Translator.ToNumber(2);
			var arg1 = (float)lua.Translator.ToNumber(3);
			var arg2 = (float)lua.Translator.ToNumber(4);
			UnityEngine.Vector3 o=obj.TransformDirection(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Transform.TransformDirection");
		return 0;
	}

	/// <summary>
	/// Maps a world direction into local space, again undoing rotation only and ignoring scale and
	/// position.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int InverseTransformDirection(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			UnityEngine.Vector3 o=obj.InverseTransformDirection(arg0);
			lua.Translator.Push(o);
			return 1;
		}

		else if( argc == 4 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (float)lua.Translator.ToNumber(2);
			var arg1 = (float)lua.Translator.ToNumber(3);
			var arg2 = (float)lua.Translator.ToNumber(4);
			UnityEngine.Vector3 o=obj.InverseTransformDirection(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Transform.InverseTransformDirection");
		return 0;
	}

	/// <summary>
	/// Like TransformDirection but scale is applied while position is still ignored. For example,
	/// with localScale (2,2,2) and no rotation or parent, (1,0,0) becomes (2,0,0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int TransformVector(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			UnityEngine.Vector3 o=obj.TransformVector(arg0);
			lua.Translator.Push(o);
			return 1;
		}

		else if( argc == 4 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (float)lua.Translator.ToNumber(2);
			var arg1 = (float)lua.Translator.ToNumber(3);
			var arg2 = (float)lua.Translator.ToNumber(4);
			UnityEngine.Vector3 o=obj.TransformVector(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Transform.TransformVector");
		return 0;
	}

	/// <summary>
	/// Maps a world vector to local space, undoing rotation and scale but not position. With the
	/// scale of 2 from TransformVector, (2,0,0) maps back to (1,0,0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int InverseTransformVector(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			UnityEngine.Vector3 o=obj.InverseTransformVector(arg0);
			lua.Translator.Push(o);
			return 1;
		}

		else if( argc == 4 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (float)lua.Translator.ToNumber(2);
			var arg1 = (float)lua.Translator.ToNumber(3);
			var arg2 = (float)lua.Translator.ToNumber(4);
			UnityEngine.Vector3 o=obj.InverseTransformVector(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Transform.InverseTransformVector");
		return 0;
	}

	/// <summary>
	/// Points get the full local-to-world mapping, including position. With position (5,0,0), no
	/// rotation or parent and unit scale, local (1,0,0) becomes (6,0,0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int TransformPoint(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			UnityEngine.Vector3 o=obj.TransformPoint(arg0);
			lua.Translator.Push(o);
			return 1;
		}

		else if( argc == 4 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (float)lua.Translator.ToNumber(2);
			var arg1 = (float)lua.Translator.ToNumber(3);
			var arg2 = (float)lua.Translator.ToNumber(4);
			UnityEngine.Vector3 o=obj.TransformPoint(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Transform.TransformPoint");
		return 0;
	}

	/// <summary>
	/// Maps a world point to local space. Continuing the TransformPoint example, (6,0,0) returns
	/// (1,0,0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int InverseTransformPoint(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 2 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = lua.Translator.ToVector3(2);
			UnityEngine.Vector3 o=obj.InverseTransformPoint(arg0);
			lua.Translator.Push(o);
			return 1;
		}

		else if( argc == 4 )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var arg0 = (float)lua.Translator.ToNumber(2);
			var arg1 = (float)lua.Translator.ToNumber(3);
			var arg2 = (float)lua.Translator.ToNumber(4);
			UnityEngine.Vector3 o=obj.InverseTransformPoint(arg0,arg1,arg2);
			lua.Translator.Push(o);
			return 1;
		}
		LuaLib.LuaLError(L, "invalid arguments to method: Transform.InverseTransformPoint");
		return 0;
	}

	/// <summary>
	/// Unparents every direct child of slot 1, so each one becomes a top-level Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DetachChildren(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(1);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.DetachChildren();
		return 0;
	}

	/// <summary>
	/// Moves the Transform to index 0 among its parent's children, which changes the order seen by
	/// GetChild and the enumerator.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SetAsFirstSibling(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(1);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.SetAsFirstSibling();
		return 0;
	}

	/// <summary>
	/// Moves the Transform to the last sibling index, childCount - 1 of its parent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SetAsLastSibling(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(1);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		obj.SetAsLastSibling();
		return 0;
	}

	/// <summary>
	/// The index in slot 2 is cast to int, dropping any fraction, so 1.9 selects 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int SetSiblingIndex(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var arg0 = (int)lua.Translator.ToNumber(2);
		obj.SetSiblingIndex(arg0);
		return 0;
	}

	/// <summary>
	/// Pushes the zero-based position among siblings as an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetSiblingIndex(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(1);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		int o=obj.GetSiblingIndex();
		lua.Translator.Push(o);
		return 1;
	}

	/// <summary>
	/// Searches children by the name in slot 2, read with GetString. Unity accepts a
	/// slash-separated path such as "Arm/Hand" and returns null on a miss, and that null is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Find(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var arg0 = lua.Translator.GetString(2);
		UnityEngine.Transform o=obj.Find(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	/// <summary>
	/// Pushes true when slot 1 is slot 2 or lies anywhere beneath it, so a Transform counts as a
	/// child of itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int IsChildOf(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var arg0 = (UnityEngine.Transform)lua.Translator.ToAny(2);
		bool o=obj.IsChildOf(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	/// <summary>
	/// Handles arguments the same way as Find: slot 2 is the name, and the found Transform or null
	/// is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int FindChild(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var arg0 = lua.Translator.GetString(2);
		UnityEngine.Transform o=obj.FindChild(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	/// <summary>
	/// Pushes the Transform's enumerator, which walks its direct children, for scripts that iterate
	/// over them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetEnumerator(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(1);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		System.Collections.IEnumerator o=obj.GetEnumerator();
		lua.Translator.Push(o);
		return 1;
	}

	/// <summary>
	/// Slot 2 is truncated to int. Valid indices run from 0 to childCount - 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int GetChild(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var arg0 = (int)lua.Translator.ToNumber(2);
		UnityEngine.Transform o=obj.GetChild(arg0);
		lua.Translator.Push(o);
		return 1;
	}

	/// <summary>
	/// Backs the __eq metamethod. Both operands are fetched as plain objects and cast with as, so
	/// values that are not a UnityEngine.Object become null. The comparison then uses Unity's
	/// overloaded ==, under which a destroyed object equals null. Two non-Unity values, or two
	/// destroyed objects, therefore compare equal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int Lua_Eq(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(2);
		var arg0 = lua.Translator.ToObject(1) as UnityEngine.Object;
		var arg1 = lua.Translator.ToObject(2) as UnityEngine.Object;
		// Unity's operator is used because the static types are UnityEngine.Object, not object.
		bool o = (arg0 == arg1);
		lua.Translator.Push(o);
		return 1;
	}

	/// <summary>
	/// The DOTween wrappers share one shape. Each checks the count, reads slot 1 as the Transform
	/// and the remaining slots in DOTween's parameter order, and calls the ShortcutExtensions
	/// method statically. It then pushes the returned tween with PushObject and returns 1 so the
	/// script can keep configuring it. Here slot 2 is the world target, slot 3 the duration in
	/// seconds and slot 4 snapping, which rounds tweened values to integers.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOMove(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);;
		var snapping = lua.Translator.ToBoolean(4);

		// Calling the extension method through its static class is the same call as
		// obj.DOMove(...).
		var ret = ShortcutExtensions.DOMove(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// The single-axis variants take a number in slot 2 and tween only that world coordinate,
	/// leaving the others as they are.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOMoveX(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = (float)lua.Translator.ToNumber(2);
		var duration = (float)lua.Translator.ToNumber(3);;
		var snapping = lua.Translator.ToBoolean(4);

		var ret = ShortcutExtensions.DOMoveX(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOMoveY(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = (float)lua.Translator.ToNumber(2);
		var duration = (float)lua.Translator.ToNumber(3);;
		var snapping = lua.Translator.ToBoolean(4);

		var ret = ShortcutExtensions.DOMoveY(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOMoveZ(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = (float)lua.Translator.ToNumber(2);
		var duration = (float)lua.Translator.ToNumber(3);;
		var snapping = lua.Translator.ToBoolean(4);

		var ret = ShortcutExtensions.DOMoveZ(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Same slots as DOMove, but the target is a localPosition relative to the parent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOLocalMove(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);;
		var snapping = lua.Translator.ToBoolean(4);

		var ret = ShortcutExtensions.DOLocalMove(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Local single-axis form in which slot 2 is the target for localPosition.x.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOLocalMoveX(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = (float)lua.Translator.ToNumber(2);
		var duration = (float)lua.Translator.ToNumber(3);;
		var snapping = lua.Translator.ToBoolean(4);

		var ret = ShortcutExtensions.DOLocalMoveX(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Tweens only localPosition.y.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOLocalMoveY(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = (float)lua.Translator.ToNumber(2);
		var duration = (float)lua.Translator.ToNumber(3);;
		var snapping = lua.Translator.ToBoolean(4);

		var ret = ShortcutExtensions.DOLocalMoveY(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Tweens only localPosition.z.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOLocalMoveZ(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = (float)lua.Translator.ToNumber(2);
		var duration = (float)lua.Translator.ToNumber(3);;
		var snapping = lua.Translator.ToBoolean(4);

		var ret = ShortcutExtensions.DOLocalMoveZ(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Slot 2 holds target Euler angles in degrees. There is no snapping argument, so the fourth
	/// slot is a RotateMode rather than a boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DORotate(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		// The mode arrives as a number and is cast straight to the DOTween enum.
		var mode = (RotateMode)lua.Translator.ToNumber(4);;

		var ret = ShortcutExtensions.DORotate(obj, endValue, duration, mode);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Takes three arguments only: the target is read with ToQuaternion and no mode is passed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DORotateQuaternion(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(3);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToQuaternion(2);
		var duration = (float)lua.Translator.ToNumber(3);;

		var ret = ShortcutExtensions.DORotateQuaternion(obj, endValue, duration);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Same slots as DORotate, with the target applied to localRotation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOLocalRotate(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var mode = (RotateMode)lua.Translator.ToNumber(4);;

		var ret = ShortcutExtensions.DOLocalRotate(obj, endValue, duration, mode);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Local counterpart of DORotateQuaternion, with three arguments and a Quaternion target.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOLocalRotateQuaternion(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(3);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToQuaternion(2);
		var duration = (float)lua.Translator.ToNumber(3);;

		var ret = ShortcutExtensions.DOLocalRotateQuaternion(obj, endValue, duration);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// The float branch is tested first, so a number in slot 2 scales all axes alike. For example
	/// (t, 2, 0.5) tweens localScale to (2,2,2) over half a second. A table in slot 2 is read as a
	/// per-axis Vector3, and any other shape reaches the error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOScale(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(float)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var endValue = (float)LuaLib.LuaToNumber(L, 2);
			var duration = (float)LuaLib.LuaToNumber(L, 3);
			var ret = ShortcutExtensions.DOScale(obj, endValue,duration);
			lua.Translator.PushObject(ret);

			return 1;
		}

		else if( argc == 3 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(LuaTable), typeof(float)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var endValue = lua.Translator.ToVector3(2);
			var duration = (float)LuaLib.LuaToNumber(L, 3);
			var ret = ShortcutExtensions.DOScale(obj, endValue,duration);
			lua.Translator.PushObject(ret);

			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: Transform.DOScale");
		return 0;
	}

	/// <summary>
	/// Tweens only localScale.x to slot 2 over slot 3 seconds.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOScaleX(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(3);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = (float)lua.Translator.ToNumber(2);
		var duration = (float)lua.Translator.ToNumber(3);;

		var ret = ShortcutExtensions.DOScaleX(obj, endValue, duration);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Tweens only localScale.y.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOScaleY(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(3);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = (float)lua.Translator.ToNumber(2);
		var duration = (float)lua.Translator.ToNumber(3);;

		var ret = ShortcutExtensions.DOScaleY(obj, endValue, duration);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Tweens only localScale.z.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOScaleZ(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(3);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = (float)lua.Translator.ToNumber(2);
		var duration = (float)lua.Translator.ToNumber(3);;

		var ret = ShortcutExtensions.DOScaleZ(obj, endValue, duration);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Takes five slots: the world point to face, the duration, an AxisConstraint cast from its
	/// number, and an up vector.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOLookAt(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(5);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var towards = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var axisConstraint = (AxisConstraint)lua.Translator.ToNumber(4);
		// Casting through object to Vector3? accepts a boxed Vector3 or null, and null is passed
		// on as no up vector. Any other boxed type fails the cast.
		var up = (UnityEngine.Vector3?)lua.Translator.ToAny(5);;

		var ret = ShortcutExtensions.DOLookAt(obj, towards, duration, axisConstraint, up);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Punch tweens push away from the current position by slot 2 and spring back. Slot 4 is the
	/// vibrato count, truncated to int, and slot 5 the elasticity. Of the three punch wrappers only
	/// this one takes a snapping flag, in slot 6.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOPunchPosition(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(6);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var punch = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var vibrato = (int)lua.Translator.ToNumber(4);
		var elasticity = (float)lua.Translator.ToNumber(5);
		var snapping = lua.Translator.ToBoolean(6);;

		var ret = ShortcutExtensions.DOPunchPosition(obj, punch, duration, vibrato, elasticity, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Takes five slots with no snapping; the punch vector offsets localScale, which then
	/// oscillates back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOPunchScale(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(5);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var punch = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var vibrato = (int)lua.Translator.ToNumber(4);
		var elasticity = (float)lua.Translator.ToNumber(5);;

		var ret = ShortcutExtensions.DOPunchScale(obj, punch, duration, vibrato, elasticity);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Same five slots as DOPunchScale, with the punch vector given in Euler degrees.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOPunchRotation(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(5);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var punch = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var vibrato = (int)lua.Translator.ToNumber(4);
		var elasticity = (float)lua.Translator.ToNumber(5);;

		var ret = ShortcutExtensions.DOPunchRotation(obj, punch, duration, vibrato, elasticity);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Unlike the move wrappers, duration comes first in slot 2 and strength in slot 3. The table
	/// test for a per-axis strength runs before the plain-number test, and both branches need
	/// exactly six arguments with a boolean snapping flag last.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOShakePosition(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 6 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(LuaTable), typeof(int), typeof(float), typeof(bool)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var duration = (float)LuaLib.LuaToNumber(L, 2);
			var strength = lua.Translator.ToVector3(3);
			var vibrato = (int)LuaLib.LuaToNumber(L, 4);
			var randomness = (float)LuaLib.LuaToNumber(L, 5);
			// Read with the raw LuaToBoolean call once CheckTypes has confirmed a boolean.
			var snapping = LuaLib.LuaToBoolean(L, 6);
			var ret = ShortcutExtensions.DOShakePosition(obj, duration,strength,vibrato,randomness,snapping);
			lua.Translator.PushObject(ret);

			return 1;
		}

		else if( argc == 6 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(int), typeof(float), typeof(bool)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var duration = (float)LuaLib.LuaToNumber(L, 2);
			var strength = (float)LuaLib.LuaToNumber(L, 3);
			var vibrato = (int)LuaLib.LuaToNumber(L, 4);
			var randomness = (float)LuaLib.LuaToNumber(L, 5);
			var snapping = LuaLib.LuaToBoolean(L, 6);
			var ret = ShortcutExtensions.DOShakePosition(obj, duration,strength,vibrato,randomness,snapping);
			lua.Translator.PushObject(ret);

			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: Transform.DOShakePosition");
		return 0;
	}

	/// <summary>
	/// Offers the same two strength forms as DOShakePosition, but with five slots and no snapping.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOShakeRotation(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 5 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(LuaTable), typeof(int), typeof(float)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var duration = (float)LuaLib.LuaToNumber(L, 2);
			var strength = lua.Translator.ToVector3(3);
			var vibrato = (int)LuaLib.LuaToNumber(L, 4);
			var randomness = (float)LuaLib.LuaToNumber(L, 5);
			var ret = ShortcutExtensions.DOShakeRotation(obj, duration,strength,vibrato,randomness);
			lua.Translator.PushObject(ret);

			return 1;
		}

		else if( argc == 5 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(int), typeof(float)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var duration = (float)LuaLib.LuaToNumber(L, 2);
			var strength = (float)LuaLib.LuaToNumber(L, 3);
			var vibrato = (int)LuaLib.LuaToNumber(L, 4);
			var randomness = (float)LuaLib.LuaToNumber(L, 5);
			var ret = ShortcutExtensions.DOShakeRotation(obj, duration,strength,vibrato,randomness);
			lua.Translator.PushObject(ret);

			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: Transform.DOShakeRotation");
		return 0;
	}

	/// <summary>
	/// Same five-slot layout as DOShakeRotation, applied to the scale.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOShakeScale(KeraLua.LuaState L)
	{
		var argc = LuaLib.LuaGetTop(L);
		var lua = Lua.Inst;
		if( argc == 5 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(LuaTable), typeof(int), typeof(float)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var duration = (float)LuaLib.LuaToNumber(L, 2);
			var strength = lua.Translator.ToVector3(3);
			var vibrato = (int)LuaLib.LuaToNumber(L, 4);
			var randomness = (float)LuaLib.LuaToNumber(L, 5);
			var ret = ShortcutExtensions.DOShakeScale(obj, duration,strength,vibrato,randomness);
			lua.Translator.PushObject(ret);

			return 1;
		}

		else if( argc == 5 && lua.Translator.CheckTypes(1, typeof(UnityEngine.Transform), typeof(float), typeof(float), typeof(int), typeof(float)) )
		{
			var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
			var duration = (float)LuaLib.LuaToNumber(L, 2);
			var strength = (float)LuaLib.LuaToNumber(L, 3);
			var vibrato = (int)LuaLib.LuaToNumber(L, 4);
			var randomness = (float)LuaLib.LuaToNumber(L, 5);
			var ret = ShortcutExtensions.DOShakeScale(obj, duration,strength,vibrato,randomness);
			lua.Translator.PushObject(ret);

			return 1;
		}

		LuaLib.LuaLError(L, "invalid arguments to method: Transform.DOShakeScale");
		return 0;
	}

	/// <summary>
	/// The argument order differs from DOMove: target in slot 2, jump height in slot 3, jump count
	/// in slot 4 (truncated to int), duration in slot 5 and snapping in slot 6. DOTween returns a
	/// Sequence here, which PushObject hands to the script like the other tweens.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOJump(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(6);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToVector3(2);
		var jumpPower = (float)lua.Translator.ToNumber(3);
		var numJumps = (int)lua.Translator.ToNumber(4);
		var duration = (float)lua.Translator.ToNumber(5);
		var snapping = lua.Translator.ToBoolean(6);;

		var ret = ShortcutExtensions.DOJump(obj, endValue, jumpPower, numJumps, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Same slots as DOJump, with the target in the parent's local space.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOLocalJump(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(6);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToVector3(2);
		var jumpPower = (float)lua.Translator.ToNumber(3);
		var numJumps = (int)lua.Translator.ToNumber(4);
		var duration = (float)lua.Translator.ToNumber(5);
		var snapping = lua.Translator.ToBoolean(6);;

		var ret = ShortcutExtensions.DOLocalJump(obj, endValue, jumpPower, numJumps, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Slot 2 is a Lua array converted with ToArray into Vector3 waypoints. Slots 4 and 5 are
	/// PathType and PathMode cast from numbers, slot 6 is the curve resolution as an int, and slot
	/// 7 is a nullable Color for the path gizmo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOPath(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(7);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		// The waypoints are world positions the Transform travels through in array order.
		var path = lua.Translator.ToArray<UnityEngine.Vector3>(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var pathType = (PathType)lua.Translator.ToNumber(4);
		var pathMode = (PathMode)lua.Translator.ToNumber(5);
		var resolution = (int)lua.Translator.ToNumber(6);
		// As with DOLookAt, a null in slot 7 becomes a null Color?, and any other boxed type fails
		// the cast.
		var gizmoColor = (UnityEngine.Color?)lua.Translator.ToAny(7);;

		var ret = ShortcutExtensions.DOPath(obj, path, duration, pathType, pathMode, resolution, gizmoColor);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Same slots as DOPath, but the waypoints are read as positions in the parent's local space.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOLocalPath(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(7);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var path = lua.Translator.ToArray<UnityEngine.Vector3>(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var pathType = (PathType)lua.Translator.ToNumber(4);
		var pathMode = (PathMode)lua.Translator.ToNumber(5);
		var resolution = (int)lua.Translator.ToNumber(6);
		var gizmoColor = (UnityEngine.Color?)lua.Translator.ToAny(7);;

		var ret = ShortcutExtensions.DOLocalPath(obj, path, duration, pathType, pathMode, resolution, gizmoColor);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Blendable tweens move by a relative offset rather than to a target, so several can run on
	/// one Transform and their offsets add up. Slot 2 is that offset even though the variable is
	/// called endValue. For example, two concurrent calls with (1,0,0) and (0,2,0) end at the start
	/// position plus (1,2,0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOBlendableMoveBy(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var snapping = lua.Translator.ToBoolean(4);;

		var ret = ShortcutExtensions.DOBlendableMoveBy(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Same as DOBlendableMoveBy, with the offset added to localPosition.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOBlendableLocalMoveBy(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var endValue = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var snapping = lua.Translator.ToBoolean(4);;

		var ret = ShortcutExtensions.DOBlendableLocalMoveBy(obj, endValue, duration, snapping);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Slot 2 is a rotation offset in Euler degrees and slot 4 a RotateMode cast from its number;
	/// concurrent calls combine their rotations.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOBlendableRotateBy(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var byValue = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var mode = (RotateMode)lua.Translator.ToNumber(4);;

		var ret = ShortcutExtensions.DOBlendableRotateBy(obj, byValue, duration, mode);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Local-space counterpart of DOBlendableRotateBy, with the same four slots.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOBlendableLocalRotateBy(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(4);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var byValue = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);
		var mode = (RotateMode)lua.Translator.ToNumber(4);;

		var ret = ShortcutExtensions.DOBlendableLocalRotateBy(obj, byValue, duration, mode);
		lua.Translator.PushObject(ret);


		return 1;
	}

	/// <summary>
	/// Takes three slots and no snapping. The offset is added to localScale, so (0.5,0.5,0.5) on a
	/// unit scale ends at (1.5,1.5,1.5).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaNativeFunction))]
	static int DOBlendableScaleBy(KeraLua.LuaState L)
	{
		var lua = Lua.Inst;
		lua.CheckArgsCount(3);

		var obj = lua.Translator.ToObject<UnityEngine.Transform>(1);
		var byValue = lua.Translator.ToVector3(2);
		var duration = (float)lua.Translator.ToNumber(3);;

		var ret = ShortcutExtensions.DOBlendableScaleBy(obj, byValue, duration);
		lua.Translator.PushObject(ret);


		return 1;
	}
}
