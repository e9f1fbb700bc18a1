/*
 * Exposes UnityEngine.Sprite to Lua under "UnityEngine.Sprite", with UnityEngine.Object as its
 * registered base type. Regist lists the constructor, the factory Create, OverrideGeometry and an
 * __eq metamethod, plus fifteen property getters. Each getter takes the sprite from stack slot 1,
 * raises a Lua error naming the field when that slot does not yield a Sprite, and pushes the
 * property value. Create picks a Sprite.Create overload purely by argument count, and every
 * callback returns the number of values it pushed.
 */
using System;
using NorneLix;
using UnityEngine;

public class SpriteWrap
{
	public static void Regist(Lua lua)
	{
		// New, Create and OverrideGeometry are called without a receiver, while __eq is the name
		// Lua's == operator looks up in a metatable, so Lua_Eq receives both operands at slots 1
		// and 2.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new KeraLua.LuaNativeFunction(SpriteWrap._CreateSprite)),
			new LuaMethod("GetClassType", new KeraLua.LuaNativeFunction(SpriteWrap.GetClassType)),
			new LuaMethod("Create", new KeraLua.LuaNativeFunction(SpriteWrap.Create)),
			new LuaMethod("OverrideGeometry", new KeraLua.LuaNativeFunction(SpriteWrap.OverrideGeometry)),
			new LuaMethod("__eq", new KeraLua.LuaNativeFunction(SpriteWrap.Lua_Eq))
		};
		// Every field has a null setter, so these properties can be read from Lua but not
		// assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("bounds", new KeraLua.LuaNativeFunction(SpriteWrap.get_bounds), null),
			new LuaField("rect", new KeraLua.LuaNativeFunction(SpriteWrap.get_rect), null),
			new LuaField("pixelsPerUnit", new KeraLua.LuaNativeFunction(SpriteWrap.get_pixelsPerUnit), null),
			new LuaField("texture", new KeraLua.LuaNativeFunction(SpriteWrap.get_texture), null),
			new LuaField("associatedAlphaSplitTexture", new KeraLua.LuaNativeFunction(SpriteWrap.get_associatedAlphaSplitTexture), null),
			new LuaField("textureRect", new KeraLua.LuaNativeFunction(SpriteWrap.get_textureRect), null),
			new LuaField("textureRectOffset", new KeraLua.LuaNativeFunction(SpriteWrap.get_textureRectOffset), null),
			new LuaField("packed", new KeraLua.LuaNativeFunction(SpriteWrap.get_packed), null),
			new LuaField("packingMode", new KeraLua.LuaNativeFunction(SpriteWrap.get_packingMode), null),
			new LuaField("packingRotation", new KeraLua.LuaNativeFunction(SpriteWrap.get_packingRotation), null),
			new LuaField("pivot", new KeraLua.LuaNativeFunction(SpriteWrap.get_pivot), null),
			new LuaField("border", new KeraLua.LuaNativeFunction(SpriteWrap.get_border), null),
			new LuaField("vertices", new KeraLua.LuaNativeFunction(SpriteWrap.get_vertices), null),
			new LuaField("triangles", new KeraLua.LuaNativeFunction(SpriteWrap.get_triangles), null),
			new LuaField("uv", new KeraLua.LuaNativeFunction(SpriteWrap.get_uv), null)
		};
		lua.RegistLib("UnityEngine.Sprite", typeof(Sprite), methods, fields, typeof(UnityEngine.Object));
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int _CreateSprite(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		int argCount = NLua.LuaLib.LuaGetTop(L);
		// Only the zero-argument form is accepted; anything else falls through to a Lua error
		// naming Sprite.New.
		if (argCount == 0)
		{
			// This calls the parameterless constructor directly; sprites built from a texture come
			// from Create instead.
			Sprite sprite = new Sprite();
			inst.Translator.Push(sprite);
			return 1;
		}
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Sprite.New");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int GetClassType(KeraLua.LuaState L)
	{
		Lua.Inst.Translator.Push(SpriteWrap.classType);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_bounds(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		// The null check below covers a null result from ToObject<Sprite>; the error message names
		// the field so the Lua error shows which property was read.
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index bounds on a nil(c#) value");
		}
		inst.Translator.Push(sprite.bounds);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_rect(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index rect on a nil(c#) value");
		}
		// rect is a struct pushed with PushValue, the same call used for textureRect, while the
		// other fields go through Push.
		inst.Translator.PushValue(sprite.rect);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_pixelsPerUnit(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index pixelsPerUnit on a nil(c#) value");
		}
		inst.Translator.Push(sprite.pixelsPerUnit);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_texture(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index texture on a nil(c#) value");
		}
		inst.Translator.Push(sprite.texture);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_associatedAlphaSplitTexture(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index associatedAlphaSplitTexture on a nil(c#) value");
		}
		inst.Translator.Push(sprite.associatedAlphaSplitTexture);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_textureRect(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index textureRect on a nil(c#) value");
		}
		inst.Translator.PushValue(sprite.textureRect);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_textureRectOffset(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index textureRectOffset on a nil(c#) value");
		}
		inst.Translator.Push(sprite.textureRectOffset);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_packed(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index packed on a nil(c#) value");
		}
		inst.Translator.Push(sprite.packed);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_packingMode(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index packingMode on a nil(c#) value");
		}
		inst.Translator.Push(sprite.packingMode);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_packingRotation(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index packingRotation on a nil(c#) value");
		}
		inst.Translator.Push(sprite.packingRotation);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_pivot(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index pivot on a nil(c#) value");
		}
		inst.Translator.Push(sprite.pivot);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_border(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index border on a nil(c#) value");
		}
		inst.Translator.Push(sprite.border);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_vertices(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index vertices on a nil(c#) value");
		}
		// vertices, triangles and uv are arrays pushed whole as one value each, so Lua receives a
		// single result per getter rather than unpacked elements.
		inst.Translator.Push(sprite.vertices);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_triangles(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index triangles on a nil(c#) value");
		}
		inst.Translator.Push(sprite.triangles);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int get_uv(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		if (sprite == null)
		{
			NLua.LuaLib.LuaLError(L, "attempt to index uv on a nil(c#) value");
		}
		inst.Translator.Push(sprite.uv);
		return 1;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Create(KeraLua.LuaState L)
	{
		// The argument count alone selects the overload; arguments are read positionally in
		// Sprite.Create's order: texture, rect, pivot, then pixelsPerUnit, extrude, meshType and
		// border.
		int argCount = NLua.LuaLib.LuaGetTop(L);
		Lua inst = Lua.Inst;
		// With 3 arguments Unity's defaults apply to the rest of Sprite.Create; 4 arguments such
		// as (tex, rect, pivot, 100) land in the next branch and set pixelsPerUnit to 100.
		if (argCount == 3)
		{
			// Texture and Rect are converted with ToAny and a direct cast, so a value of another
			// type fails with an InvalidCastException; the pivot uses the dedicated ToVector2
			// conversion.
			Texture2D texture = (Texture2D)inst.Translator.ToAny(1);
			Rect rect = (Rect)inst.Translator.ToAny(2);
			Vector2 pivot = inst.Translator.ToVector2(3);
			Sprite sprite = Sprite.Create(texture, rect, pivot);
			inst.Translator.Push(sprite);
			return 1;
		}
		if (argCount == 4)
		{
			Texture2D texture2 = (Texture2D)inst.Translator.ToAny(1);
			Rect rect2 = (Rect)inst.Translator.ToAny(2);
			Vector2 pivot2 = inst.Translator.ToVector2(3);
			// pixelsPerUnit is narrowed from the Lua double to float.
			float pixelsPerUnit = (float)inst.Translator.ToNumber(4);
			Sprite sprite2 = Sprite.Create(texture2, rect2, pivot2, pixelsPerUnit);
			inst.Translator.Push(sprite2);
			return 1;
		}
		if (argCount == 5)
		{
			Texture2D texture3 = (Texture2D)inst.Translator.ToAny(1);
			Rect rect3 = (Rect)inst.Translator.ToAny(2);
			Vector2 pivot3 = inst.Translator.ToVector2(3);
			float pixelsPerUnit2 = (float)inst.Translator.ToNumber(4);
			// extrude is cast from the Lua number to uint, dropping any fraction, so 1.5 becomes
			// 1.
			uint extrude = (uint)inst.Translator.ToNumber(5);
			Sprite sprite3 = Sprite.Create(texture3, rect3, pivot3, pixelsPerUnit2, extrude);
			inst.Translator.Push(sprite3);
			return 1;
		}
		if (argCount == 6)
		{
			Texture2D texture4 = (Texture2D)inst.Translator.ToAny(1);
			Rect rect4 = (Rect)inst.Translator.ToAny(2);
			Vector2 pivot4 = inst.Translator.ToVector2(3);
			float pixelsPerUnit3 = (float)inst.Translator.ToNumber(4);
			uint extrude2 = (uint)inst.Translator.ToNumber(5);
			// meshType arrives as a number and is cast through int to the SpriteMeshType enum, so
			// Lua passes the enum's integer value.
			SpriteMeshType meshType = (SpriteMeshType)((int)inst.Translator.ToNumber(6));
			Sprite sprite4 = Sprite.Create(texture4, rect4, pivot4, pixelsPerUnit3, extrude2, meshType);
			inst.Translator.Push(sprite4);
			return 1;
		}
		if (argCount == 7)
		{
			Texture2D texture5 = (Texture2D)inst.Translator.ToAny(1);
			Rect rect5 = (Rect)inst.Translator.ToAny(2);
			Vector2 pivot5 = inst.Translator.ToVector2(3);
			float pixelsPerUnit4 = (float)inst.Translator.ToNumber(4);
			uint extrude3 = (uint)inst.Translator.ToNumber(5);
			SpriteMeshType meshType2 = (SpriteMeshType)((int)inst.Translator.ToNumber(6));
			// The border is read with ToVector4, and Unity's Sprite.Create reads its components as
			// left, bottom, right, top.
			Vector4 border = inst.Translator.ToVector4(7);
			Sprite sprite5 = Sprite.Create(texture5, rect5, pivot5, pixelsPerUnit4, extrude3, meshType2, border);
			inst.Translator.Push(sprite5);
			return 1;
		}
		// Counts below 3 or above 7 reach this error.
		NLua.LuaLib.LuaLError(L, "invalid arguments to method: Sprite.Create");
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int OverrideGeometry(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		// Exactly three arguments: the sprite first, because this is called without a receiver,
		// then the vertex and triangle arrays.
		inst.CheckArgsCount(3);
		Sprite sprite = inst.Translator.ToObject<Sprite>(1);
		// Both arrays are converted from Lua via ToArray; the triangle list holds ushort vertex
		// indices, three per triangle.
		Vector2[] vertices = inst.Translator.ToArray<Vector2>(2);
		ushort[] triangles = inst.Translator.ToArray<ushort>(3);
		sprite.OverrideGeometry(vertices, triangles);
		return 0;
	}

	[AOT.MonoPInvokeCallback(typeof(KeraLua.LuaNativeFunction))]
	private static int Lua_Eq(KeraLua.LuaState L)
	{
		Lua inst = Lua.Inst;
		inst.CheckArgsCount(2);
		// Each operand is taken as UnityEngine.Object; a value that is not one becomes null
		// through as.
		UnityEngine.Object left = inst.Translator.ToObject(1) as UnityEngine.Object;
		UnityEngine.Object right = inst.Translator.ToObject(2) as UnityEngine.Object;
		// This == is UnityEngine.Object's overloaded operator, so a destroyed sprite compares
		// equal to null, and two non-Unity operands both become null and compare true.
		bool isEqual = left == right;
		inst.Translator.Push(isEqual);
		return 1;
	}

	/// <summary>
	/// Cached Type returned by GetClassType.
	/// </summary>
	private static Type classType = typeof(Sprite);
}
