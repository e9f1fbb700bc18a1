/*
 * Moves values between C# and a Lua state through the KeraLua stack. Push methods turn a C# value
 * into a Lua value: primitives, booleans and strings go over directly, Unity math structs are
 * rebuilt by calling Lua constructors whose registry references InitReference caches, and other
 * objects become userdata that holds an integer id. Two dictionaries map objects to ids and back,
 * while a Lua-side "objects_cache" table keyed by id lets a repeated push of the same object
 * return the same userdata. To* methods read stack slots back into C# values, and CheckType and
 * CheckTypes decide whether slots fit given parameter types. InitReference and CacheMetaRef have
 * to run before structs or objects are pushed, because the push paths read the references they
 * store.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using NLua;
using UnityEngine;

namespace NorneLix
{
	public class ObjectTranslator
	{
		private KeraLua.LuaState _state;
		private Lua _lua;
		/// <summary>
		/// Id counter. AddObject pre-increments it, so the first id is 1, and ids are not handed
		/// out twice.
		/// </summary>
		private int obj_id_helper = 0;
		private List<string> name_lua_deleting = new List<string>();
		/// <summary>
		/// Weak references keyed by name. Update finds the keys whose targets have been collected
		/// and removes them.
		/// </summary>
		private Dictionary<string, WeakReference> name_luas = new Dictionary<string, WeakReference>();
		/// <summary>
		/// Metatable name mapped to its registry reference. CacheMetaRef fills it, and PushMeta and
		/// PushObject look names up here.
		/// </summary>
		private Dictionary<string, int> meta_refs = new Dictionary<string, int>();
		/// <summary>
		/// Type mapped to its metatable name. GetTypeAssemblyName defaults an entry to the
		/// assembly-qualified name, and CacheMetaRef can set a different name.
		/// </summary>
		private Dictionary<Type, string> type_names = new Dictionary<Type, string>();

		/// <summary>
		/// Object mapped to id, so that pushing the same object again can reuse its id and its
		/// cached userdata.
		/// </summary>
		private Dictionary<object, int> obj_to_id = new Dictionary<object, int>();
		/// <summary>
		/// Id mapped to object. Every userdata id read from the stack is resolved here.
		/// </summary>
		private Dictionary<int, object> id_to_obj = new Dictionary<int, object>();
		private Dictionary<Enum, object> enum_objs = new Dictionary<Enum, object>();

		/// <summary>
		/// Registry references to the Lua unpack functions. They stay 0 until InitReference runs,
		/// and a name that is not a function gives -1.
		/// </summary>
		private int unpackVec3 = 0;
		private int unpackVec2 = 0;
		private int unpackVec4 = 0;
		private int unpackQuat = 0;
		private int unpackColor = 0;
		private int unpackRay = 0;
		private int unpackBounds = 0;

		/// <summary>
		/// Registry references to the Lua constructors that the struct Push overloads call.
		/// </summary>
		private int packVec3 = 0;
		private int packVec2 = 0;
		private int packVec4 = 0;
		private int packQuat = 0;
		/// <summary>
		/// Kept as a LuaFunction wrapper. Push(Touch) uses the wrapper's hash code as the registry
		/// reference.
		/// </summary>
		private LuaFunction packTouch = null;
		private int packRay = 0;
		private LuaFunction packRaycastHit = null;
		private int packColor = 0;
		private int packBounds = 0;

		private int enumMetaRef = 0;
		private int typeMetaRef = 0;
		private int delegateMetaRef = 0;
		private int iterMetaRef = 0;
		private int arrayMetaRef = 0;

		/// <summary>
		/// The concrete class that Type instances have at runtime. It is used to recognise Type
		/// objects by their GetType() result.
		/// </summary>
		private Type monoType = typeof (Type).GetType();
		private Type enum_type = typeof (Enum);

		public ObjectTranslator(KeraLua.LuaState state, Lua inst)
		{
			_state = state;
			_lua = inst;
		}

		/// <summary>
		/// Collects keys first and removes them afterwards, because removing from a Dictionary
		/// while a foreach walks it throws.
		/// </summary>
		public void Update()
		{
			foreach (KeyValuePair<string, WeakReference> pair in name_luas)
			{
				if (pair.Value.Target == null)
				{
					name_lua_deleting.Add(pair.Key);
				}
			}

			foreach (string k in name_lua_deleting)
			{
				name_luas.Remove(k);
			}
		}

		/// <summary>
		/// 缓存packget相关的函数
		/// </summary>
		public void InitReference()
		{
			// Each name is evaluated as a Lua expression through GetLuaFunction, so the Lua
			// scripts that define these tables must already be loaded.
			unpackVec3 = GetLuaReference("Vector3.Get");
			unpackVec2 = GetLuaReference("Vector2.Get");
			unpackVec4 = GetLuaReference("Vector4.Get");
			unpackQuat = GetLuaReference("Quaternion.Get");
			unpackColor = GetLuaReference("Color.Get");
			unpackRay = GetLuaReference("Ray.Get");
			unpackBounds = GetLuaReference("Bounds.Get");

			packVec3 = GetLuaReference("Vector3.New");
			packVec2 = GetLuaReference("Vector2.New");
			packVec4 = GetLuaReference("Vector4.New");
			packQuat = GetLuaReference("Quaternion.New");
			packColor = GetLuaReference("Color.New");
			packRay = GetLuaReference("Ray.New");
			packBounds = GetLuaReference("Bounds.New");

			// Raycast.New and Touch.New are kept as wrappers rather than as bare ints.
			packRaycastHit = GetLuaFunction("Raycast.New");
			packTouch = GetLuaFunction("Touch.New");
		}

		public void InitMetaRef()
		{
			// The metatable registered under Delegate's assembly-qualified name (or its cached
			// override) has to exist in the registry first.
			delegateMetaRef = GetTypeMetaRef(typeof (Delegate));
		}

		/// <summary>
		/// luaL_getmetatable pushes the named registry metatable, and luaL_ref pops it and returns
		/// a new reference to it.
		/// </summary>
		int GetTypeMetaRef(Type t)
		{
			string assm_name = GetTypeAssemblyName(t);
			LuaLib.LuaLGetMetatable(_state, assm_name);
			return LuaLib.LuaRef(_state, LuaIndexes.Registry);
		}

		/// <summary>
		/// Pops the value on top of the stack (the caller must push the metatable first) into the
		/// registry. With tp given, GetTypeAssemblyName will return meta_name for that type from
		/// then on.
		/// </summary>
		public void CacheMetaRef(string meta_name, Type tp = null)
		{
			int mref = LuaLib.LuaRef(_state, LuaIndexes.Registry);
			meta_refs[meta_name] = mref;
			if (tp != null)
			{
				type_names[tp] = meta_name;
			}
		}

		/// <summary>
		/// Dispatches on the runtime type. bool is tested before IsPrimitive because bool is a
		/// primitive too. Value types never reach the object cache, and the reference-type branches
		/// below choose between a table or function reference, a number, a string and cached
		/// userdata.
		/// </summary>
		public void PushVarObject(object o)
		{
			if (o == null)
			{
				LuaLib.LuaPushNil(_state);
				return;
			}

			Type type = o.GetType();
			if (type.IsValueType)
			{
				if (type == typeof (bool))
				{
					bool v = (bool) o;
					LuaLib.LuaPushBoolean(_state, v);
				}
				else if (type.IsEnum)
				{
					Push((Enum)o);
				}
				else if (type.IsPrimitive)
				{
					double v = type == typeof(char) ? (char)o : Convert.ToDouble(o);
					LuaLib.LuaPushNumber(_state, v);
				}
				else if (type == typeof (Vector3))
				{
					Push((Vector3) o);
				}
				else if (type == typeof (Vector2))
				{
					Push((Vector2) o);
				}
				else if (type == typeof (Vector4))
				{
					Push((Vector4) o);
				}
				else if (type == typeof (Quaternion))
				{
					Push((Quaternion) o);
				}
				else if (type == typeof (Color))
				{
					Push((Color) o);
				}
				else if (type == typeof (RaycastHit))
				{
					Push((RaycastHit) o);
				}
				else if (type == typeof (Touch))
				{
					Push((Touch) o);
				}
				else if (type == typeof (Ray))
				{
					Push((Ray) o);
				}
				else
				{
					// Any other struct gets a fresh userdata through PushValue.
					PushValue(o);
				}
			}
			else if (type.IsArray)
			{
				Push((Array) o);
			}
			else if (type == typeof (KeraLua.LuaNativeFunction))
			{
				Push((Delegate) (KeraLua.LuaNativeFunction) o);
			}
			else if (type.IsSubclassOf(typeof (Delegate)))
			{
				Push((Delegate) o);
			}
			else if (IsClassOf(type, typeof (System.Collections.IEnumerator)))
			{
				Push((System.Collections.IEnumerator) o);
			}
			else if (type == typeof (string))
			{
				string str = (string) o;
				LuaLib.LuaPushString(_state, str);
			}
			else if (type.IsSubclassOf(typeof (UnityEngine.Object)))
			{
				UnityEngine.Object v = (UnityEngine.Object) o;
				// UnityEngine.Object overloads ==, so a destroyed object compares equal to null
				// here and is pushed as nil.
				if (v == null)
				{
					LuaLib.LuaPushNil(_state);
				}
				else
					PushObject(o);
			}
			else if (type == typeof (LuaTable))
			{
				Push((LuaTable) o);
			}
			else if (type == typeof (LuaFunction))
			{
				Push((LuaFunction) o);
			}
			else if (type == monoType)
			{
				Push((Type) o);
			}
			else if (type.IsSubclassOf(typeof (UnityEngine.TrackedReference)))
			{
				UnityEngine.TrackedReference v = (TrackedReference) o;
				// TrackedReference also overloads ==, and a dead reference is pushed as nil.
				if (v == null)
				{
					LuaLib.LuaPushNil(_state);
				}
				else
					PushObject(o);
			}
			else
			{
				PushObject(o);
			}
		}

		/// <summary>
		/// Memoizes each type's metatable name. The first lookup stores AssemblyQualifiedName
		/// unless CacheMetaRef already set one.
		/// </summary>
		string GetTypeAssemblyName(Type tp)
		{
			string meta_name;
			if (!type_names.TryGetValue(tp, out meta_name))
			{
				meta_name = tp.AssemblyQualifiedName;
				type_names[tp] = meta_name;
			}

			return meta_name;
		}

		public void PushObject(object o)
		{
			if (o != null)
			{
				// A type with no metatable of its own takes its nearest base type's, up to
				// System.Object's.
				Type t = o.GetType();
				// For example, with Foo : Bar : System.Object and only Bar cached, the loop stops
				// at Bar and the object gets Bar's metatable.
				while (t.BaseType != null && !meta_refs.ContainsKey(GetTypeAssemblyName(t)))
					t = t.BaseType;
				string meta_name = GetTypeAssemblyName(t);
				PushObjectWithMeta(o, meta_name);
			}
			else
			{
				LuaLib.LuaPushNil(_state);
			}
		}

        /// <summary>
        /// Leaves exactly one value on the stack. If the object has an id whose objects_cache slot
        /// still holds userdata, that userdata is pushed again. A nil slot means the Lua side has
        /// lost it, so the stale mappings are dropped and a new id and userdata are made.
        /// </summary>
        void PushObjectWithMeta(object o, string meta)
        {
            int id = 0;
            bool found = obj_to_id.TryGetValue(o, out id);
            if (found)
            {
                LuaLib.LuaLGetMetatable(_state, "objects_cache");
                LuaLib.LuaRawGetI(_state, -1, id);
                LuaTypes luatype = LuaLib.LuaType(_state, -1);
                if (luatype != LuaTypes.Nil)
                {
                    // Removes the objects_cache table below, leaving the userdata on top.
                    LuaLib.LuaRemove(_state, -2);
                    return;
                }
                else
                {
                    // Pops the nil slot value and the objects_cache table.
                    LuaLib.LuaPop(_state, 2);
                    CollectObject(o, id);
                }
            }

            id = AddObject(o);
            PushNewObject(meta, id);
        }

		/// <summary>
		/// Reads the id stored in the userdata at that slot. An id that is not in id_to_obj gives
		/// null.
		/// </summary>
		public object ToObject(int stack)
		{
			int udata = LuaLib.LuaNetRawNetObj(_state, stack);
			object obj = null;
			id_to_obj.TryGetValue(udata, out obj);
			return obj;
		}

        /// <summary>
        /// Raises a Lua error when the name has no cached reference or the reference resolves to
        /// nil. On success the metatable is left on top.
        /// </summary>
        void PushMeta(string meta_name)
        {
            int meta_ref = 0;
            if (!meta_refs.TryGetValue(meta_name, out meta_ref))
            {
                LuaLib.LuaLError(_state, $"metatable doesn't exist,{meta_name}");
                return;
            }

            LuaLib.LuaGetRef(_state, meta_ref);
            if (LuaLib.LuaIsNil(_state, -1))
            {
                LuaLib.LuaLError(_state, $"metatable doesn't exist,{meta_name}");
                return;
            }
        }

        /// <summary>
        /// Net effect is one new userdata on top, with the metatable set, that objects_cache[id]
        /// also holds, so PushObjectWithMeta can find it again.
        /// </summary>
        void PushNewObject(string meta_name, int id)
        {
            //(objects_cache) [designate a pos]
            LuaLib.LuaLGetMetatable(_state, "objects_cache");

            //create user data by size udata(void*)
            LuaLib.LuaNetNewUData(_state, id);

            //duplicate user data to another pos
            LuaLib.LuaPushValue(_state, -1);

            //(objects_cache)[id]=user_data [set value]
            LuaLib.LuaRawSetI(_state, -3, id);

            //(meta)
            PushMeta(meta_name);

            // Sets the metatable on the userdata below it and pops the metatable.
            LuaLib.LuaSetMetatable(_state, -2);
            //remove objects_cache[designate pos]
            LuaLib.LuaRemove(_state, -2);
        }

		/// <summary>
		/// Always takes a new id and userdata and skips objects_cache, so two pushes of equal
		/// values give two distinct userdata. The metatable comes from the exact runtime type with
		/// no base-type walk.
		/// </summary>
		public void PushValue(object obj)
		{
			int id = AddObject(obj, false);
			LuaLib.LuaNetNewUData(_state, id);
			PushMeta(GetTypeAssemblyName(obj.GetType()));
			LuaLib.LuaSetMetatable(_state, -2);
		}

		/// <summary>
		/// Replaces the object behind an existing userdata id, so Lua keeps the same userdata while
		/// C# sees the new value. A slot that yields -1 is left alone.
		/// </summary>
		public void SetValue(int stack, object obj)
		{
			int udata = LuaLib.LuaNetRawNetObj(_state, stack);
			if (udata != -1)
			{
				id_to_obj[udata] = obj;
			}
		}

		public void Push(UnityEngine.Object obj)
		{
			// The ternary turns a destroyed Unity object, which equals null through the overloaded
			// ==, into a real null, so PushObject pushes nil.
			PushObject((null == obj) ? null : obj);
		}

		public void Push(Type o)
		{
			// All Type instances share the metatable of typeof(Type), whatever their runtime
			// class.
			PushObjectWithMeta(o, GetTypeAssemblyName(typeof (Type)));
		}

		public void Push(LuaFunction func)
		{
			// The wrapper's hash code is used as its registry reference, the same value
			// GetLuaReference returns.
			LuaLib.LuaGetRef(_state, func.GetHashCode());
		}

		public void Push(LuaTable tb)
		{
			LuaLib.LuaGetRef(_state, tb.GetHashCode());
		}

		public void Push(Array o)
		{
			// Every array, whatever its element type, uses the metatable cached under
			// "SystemArray".
			PushObjectWithMeta(o, "SystemArray");
		}

		public void Push(IntPtr p)
		{
		}

		/// <summary>
		/// Returns the boxed value first stored for an equal enum value and stores the given box
		/// when there is none.
		/// </summary>
		object GetEnumObj(Enum e)
		{
			object obj = null;
			if (enum_objs.TryGetValue(e, out obj))
				return obj;

			obj = e;
			enum_objs.Add(e, obj);
			return obj;
		}

		public void Push(Enum e)
		{
			if (e != null)
			{
				// Enums go to Lua as their numeric value, not as userdata. For example,
				// TouchPhase.Moved becomes 1.
				int v = Convert.ToInt32(e);
				LuaLib.LuaPushNumber(_state, v);
			}
			else
			{
				LuaLib.LuaPushNil(_state);
			}
		}

		public void Push(Delegate o)
		{
			if (o != null)
			{
				PushObjectWithMeta(o, GetTypeAssemblyName(typeof(System.Delegate)));
			}
			else
			{
				LuaLib.LuaPushNil(_state);
			}
		}

		public void Push(System.Collections.IEnumerator o)
		{
			if (o != null)
				PushObjectWithMeta(o, GetTypeAssemblyName(typeof(System.Collections.IEnumerator)));
			else
				LuaLib.LuaPushNil(_state);
		}

		public void Push(Quaternion value)
		{
			LuaLib.LuaGetGlobal(_state, "Quaternion");
			Push((double)value.x);
			Push((double)value.y);
			Push((double)value.z);
			Push((double)value.w);
			// Calls the global Quaternion with x, y, z and w. A result count of -1 keeps every
			// value it returns.
			LuaLib.LuaPCall(_state, 4, -1, 0);
		}

		public void Push(Vector2 value)
		{
			LuaLib.LuaGetRef(_state, packVec2);
			Push((double)value.x);
			Push((double)value.y);
			// Calls the cached Vector2.New with x and y and keeps one result, the Lua vector.
			LuaLib.LuaPCall(_state, 2, 1, 0);
		}

		public void Push(Vector3 value)
		{
			LuaLib.LuaGetRef(_state, packVec3);
			Push((double)value.x);
			Push((double)value.y);
			Push((double)value.z);
			LuaLib.LuaPCall(_state, 3, 1, 0);
		}

		public void Push(Vector4 value)
		{
			LuaLib.LuaGetRef(_state, packVec4);
			// The Lua constructor receives w as its first argument, then x, y and z.
			Push((double)value.w);
			Push((double)value.x);
			Push((double)value.y);
			Push((double)value.z);
			LuaLib.LuaPCall(_state, 4, 1, 0);
		}

		public void Push(RaycastHit value)
		{
			// The nested Push calls each leave one value, so exactly six arguments sit above the
			// function when LuaPCall runs.
			LuaLib.LuaGetRef(_state, packRaycastHit.GetHashCode());
			Push((UnityEngine.Object)value.collider);
			Push((double)value.distance);
			Push(value.normal);
			Push(value.point);
			Push((UnityEngine.Object)value.rigidbody);
			Push((UnityEngine.Object)value.transform);
			LuaLib.LuaPCall(_state, 6, -1, 0);
		}

		public void Push(Ray value)
		{
			LuaLib.LuaGetRef(_state, packRay);
			// Direction is passed before origin, and each is built as a Lua Vector3 first.
			Push(value.direction);
			Push(value.origin);
			LuaLib.LuaPCall(_state, 2, -1, 0);
		}

		public void Push(Color value)
		{
			LuaLib.LuaGetRef(_state, packColor);
			Push((double)value.r);
			Push((double)value.g);
			Push((double)value.b);
			Push((double)value.a);
			LuaLib.LuaPCall(_state, 4, 1, 0);
		}

		public void Push(Touch value)
		{
			LuaLib.LuaGetRef(_state, packTouch.GetHashCode());
			// Seven arguments. The int fields go as numbers, and phase goes as its enum number
			// through Push(Enum).
			Push(value.fingerId);
			Push(value.position);
			Push(value.rawPosition);
			Push(value.deltaPosition);
			Push((double)value.deltaTime);
			Push(value.tapCount);
			Push((Enum)value.phase);
			LuaLib.LuaPCall(_state, 7, -1, 0);
		}

		public void Push(Bounds value)
		{
			LuaLib.LuaGetRef(_state, packBounds);
			// Center and size are each pushed as a Lua Vector3.
			Push(value.center);
			Push(value.size);
			LuaLib.LuaPCall(_state, 2, -1, 0);
		}

		public void Push(string str)
		{
			LuaLib.LuaPushString(_state, str);
		}

		public void Push(bool v)
		{
			LuaLib.LuaPushBoolean(_state, v);
		}

		public void Push(char d)
		{
			LuaLib.LuaPushNumber(_state, d);
		}

		public void Push(ushort d)
		{
			LuaLib.LuaPushNumber(_state, d);
		}

		public void Push(int d)
		{
			LuaLib.LuaPushNumber(_state, d);
		}

		public void Push(uint d)
		{
			LuaLib.LuaPushNumber(_state, d);
		}

		public void Push(long d)
		{
			LuaLib.LuaPushNumber(_state, d);
		}

		public void Push(double d)
		{
			LuaLib.LuaPushNumber(_state, d);
		}

		public string GetString(int stackPos)
		{
			// Nil gives null. Any other type goes through Lua's string conversion, so a number
			// comes back as its text.
			LuaTypes type = LuaLib.LuaType(_state, stackPos);
			if (type == LuaTypes.Nil)
			{
				return null;
			}

			string s = LuaLib.LuaToString(_state, stackPos);
			return s;
		}

		/// <summary>
		/// Numbers come back as double. Each function or table read takes a new registry reference
		/// inside a new wrapper. Userdata ids start at 1, so an id of 0 or less is treated as no
		/// object.
		/// </summary>
		public object ToAny(int stack)
		{
			LuaTypes type = LuaLib.LuaType(_state, stack);
			switch (type)
			{
				case LuaTypes.Number:
					return LuaLib.LuaToNumber(_state, stack);
				case LuaTypes.String:
					return LuaLib.LuaToString(_state, stack);
				case LuaTypes.Boolean:
					return LuaLib.LuaToBoolean(_state, stack);
				case LuaTypes.Function:
					return ToFunction(stack);
				case LuaTypes.Table:
					return ToTable(stack);
				case LuaTypes.UserData:
					{
						object obj = null;
						int udata = LuaLib.LuaNetRawNetObj(_state, stack);
						if (udata > 0)
						{
							id_to_obj.TryGetValue(udata, out obj);
						}

						return obj;
					}

				default:
					return null;
			}
		}

		/// <summary>
		/// Converts count slots in order. The first nil or unresolved userdata raises a Lua error
		/// and stops, and the array holds only what was read before it.
		/// </summary>
		public object[] ToAll(int stackPos, int count)
		{
			List<object> l = new List<object>();
			object arg = null;
			while (count > 0)
			{
				arg = ToAny(stackPos);
				++stackPos;
				--count;
				if (arg != null)
				{
					l.Add(arg);
				}
				else
				{
					LuaLib.LuaLError(_state, "object expected, got nil");
					break;
				}
			}

			return l.ToArray();
		}

		/// <summary>
		/// Reads only userdata-backed objects and needs the exact type T, so a subclass instance
		/// fails with the same error.
		/// </summary>
		public T[] ToAll<T>(int stackPos, int count)
		{
			List<T> l = new List<T>();
			T arg = default(T);
			while (count > 0)
			{
				object v = ToObject(stackPos);
				++stackPos;
				--count;
				if (v != null && v.GetType() == typeof (T))
				{
					arg = (T) v;
					l.Add(arg);
				}
				else
				{
					LuaLib.LuaLError(_state, "object expected, got nil");
					break;
				}
			}

			return l.ToArray();
		}

		public T[] ToArray<T>(int stackPos)
		{
			LuaTypes type = LuaLib.LuaType(_state, stackPos);
			// A C# array that Lua got from a call is taken as it is.
			if (type == LuaTypes.UserData && ToObject(stackPos) is T[])
				return (T[])ToObject(stackPos);
			// The params form: the elements stand one by one from stackPos to the top, and are
			// gathered into a table that is read as below.
			if (type == LuaTypes.Number)
			{
				// For example, with f(1, 2, 3) at slots 2 to 4, top is 4 and a 3-slot table gets
				// t[1]=slot2, t[2]=slot3, t[3]=slot4. stackPos then points at the new table in
				// slot 5.
				int top = LuaLib.LuaGetTop(_state);
				LuaLib.LuaCreateTable(_state, top - stackPos + 1, 0);
				for (int n = stackPos; n <= top; n++)
				{
					LuaLib.LuaPushValue(_state, n);
					LuaLib.LuaRawSetI(_state, -2, n - stackPos + 1);
				}
				stackPos = top + 1;
				type = LuaTypes.Table;
			}
			if (type != LuaTypes.Table)
			{
				LuaLib.LuaLError(_state, $"invalid arguments to method:  pos {stackPos}");
				return null;
			}

			int udata;
			// extend userdata, ignore __index
			if (LuaLib.LuaIsUserTable(_state, stackPos, out udata))
			{
				return ToBaseObject<T[]>(stackPos);
			}

			// lua table
			LuaLib.LuaPushValue(_state, stackPos);
			int i = 1;
			T arg = default(T);
			List<T> l = new List<T>();
			// Reads table[1], table[2], … until the first nil, so a table with holes stops early.
			// For example, {1, 2, nil, 4} gives two items. A number is converted to a primitive T
			// (a char by its code).
			for (;;)
			{
				LuaLib.LuaRawGetI(_state, -1, i);
				type = LuaLib.LuaType(_state, -1);
				if (type == LuaTypes.Nil)
				{
					LuaLib.LuaPop(_state, 1); // pop nil
					return l.ToArray();
				}

				object o = ToAny(-1);
				// For example, with T=int a Lua 3 arrives as 3.0 and is changed to 3. With T=char,
				// 65.0 becomes 'A'.
				if (o is double && typeof(T).IsPrimitive)
					o = typeof(T) == typeof(char) ? (char)(double)o : Convert.ChangeType(o, typeof(T));
				arg = (T) o;
				l.Add(arg);
				LuaLib.LuaPop(_state, 1); // pop table[i]
				++i;
			}
		}

		public T ToObject<T>(int stack)
		{
			return ToBaseObject<T>(stack);
		}

		/// <summary>
		/// Returns default(T) for an unknown id. If the object is not assignable to T, it raises a
		/// Lua error that names both types.
		/// </summary>
		public T ToBaseObject<T>(int stackPos)
		{
			int udata = LuaLib.LuaNetRawNetObj(_state, stackPos);

			object obj = null;
			id_to_obj.TryGetValue(udata, out obj);

			if (obj == null)
			{
				return default(T);
			}

			Type t = typeof (T);
			Type objType = obj.GetType();
			if (t == objType || t.IsAssignableFrom(objType))
			{
				return (T) obj;
			}

			LuaLib.LuaLError(_state, $"{t.Name} expected, got {objType.Name}");
			return default(T);
		}

		public double ToNumber(int stack)
		{
			return LuaLib.LuaToNumber(_state, stack);
		}

		public bool ToBoolean(int stack)
		{
			return LuaLib.LuaToBoolean(_state, stack);
		}

		public string ToString(int stack)
		{
			return LuaLib.LuaToString(_state, stack);
		}

		/// <summary>
		/// Reads the fields x and y by name from the value at that slot, then resets the stack to
		/// its old top. A missing field reads as 0, because lua_tonumber returns 0 for a
		/// non-number.
		/// </summary>
		public Vector2 ToVector2(int stack)
		{
			int top = LuaLib.LuaGetTop(_state);
			Vector2 v;

			v = new Vector2();
			LuaLib.LuaPushValue(_state, stack);
			LuaLib.LuaGetField(_state, -1, "x");
			// Each GetField pushes one value, so the copied table has moved from -1 to -2 by this
			// call.
			LuaLib.LuaGetField(_state, -2, "y");

			//regist objs <- x,y
			v.x = (float)LuaLib.LuaToNumber(_state, -2);
			v.y = (float)LuaLib.LuaToNumber(_state, -1);
			LuaLib.LuaSetTop(_state, top);

			return v;
		}

		public Vector3 ToVector3(int stack)
		{
			int top = LuaLib.LuaGetTop(_state);
			Vector3 v;

			v = new Vector3();
			LuaLib.LuaPushValue(_state, stack);
			LuaLib.LuaGetField(_state, -1, "x");
			LuaLib.LuaGetField(_state, -2, "y");
			// The copy is now at -3, under x and y.
			LuaLib.LuaGetField(_state, -3, "z");

			v.x = (float)LuaLib.LuaToNumber(_state, -3);
			v.y = (float)LuaLib.LuaToNumber(_state, -2);
			v.z = (float)LuaLib.LuaToNumber(_state, -1);
			LuaLib.LuaSetTop(_state, top);

			return v;
		}

		public Vector4 ToVector4(int stack)
		{
			int top = LuaLib.LuaGetTop(_state);
			Vector4 v;

			v = new Vector4();
			LuaLib.LuaPushValue(_state, stack);
			// Fields are pushed w, x, y, z, so w ends deepest at -4 when the numbers are read.
			LuaLib.LuaGetField(_state, -1, "w");
			LuaLib.LuaGetField(_state, -2, "x");
			LuaLib.LuaGetField(_state, -3, "y");
			LuaLib.LuaGetField(_state, -4, "z");

			v.w = (float)LuaLib.LuaToNumber(_state, -4);
			v.x = (float)LuaLib.LuaToNumber(_state, -3);
			v.y = (float)LuaLib.LuaToNumber(_state, -2);
			v.z = (float)LuaLib.LuaToNumber(_state, -1);
			LuaLib.LuaSetTop(_state, top);

			return v;
		}

		public Color ToColor(int stack)
		{
			int top = LuaLib.LuaGetTop(_state);
			Color v;

			v = new Color();
			LuaLib.LuaPushValue(_state, stack);
			// Pushed in the order a, b, g, r, so a is read from -4 and r from -1.
			LuaLib.LuaGetField(_state, -1, "a");
			LuaLib.LuaGetField(_state, -2, "b");
			LuaLib.LuaGetField(_state, -3, "g");
			LuaLib.LuaGetField(_state, -4, "r");

			v.a = (float)LuaLib.LuaToNumber(_state, -4);
			v.b = (float)LuaLib.LuaToNumber(_state, -3);
			v.g = (float)LuaLib.LuaToNumber(_state, -2);
			v.r = (float)LuaLib.LuaToNumber(_state, -1);
			LuaLib.LuaSetTop(_state, top);

			return v;
		}

		public Quaternion ToQuaternion(int stack)
		{
			int top = LuaLib.LuaGetTop(_state);
			Quaternion v;

			v = new Quaternion();
			LuaLib.LuaPushValue(_state, stack);
			LuaLib.LuaGetField(_state, -1, "w");
			LuaLib.LuaGetField(_state, -2, "x");
			LuaLib.LuaGetField(_state, -3, "y");
			LuaLib.LuaGetField(_state, -4, "z");

			v.w = (float)LuaLib.LuaToNumber(_state, -4);
			v.x = (float)LuaLib.LuaToNumber(_state, -3);
			v.y = (float)LuaLib.LuaToNumber(_state, -2);
			v.z = (float)LuaLib.LuaToNumber(_state, -1);
			LuaLib.LuaSetTop(_state, top);

			return v;
		}

		public Ray ToRay(int stack)
		{
			int top = LuaLib.LuaGetTop(_state);
			LuaLib.LuaPushValue(_state, stack);
			// Reads the origin and direction sub-tables. ToVector3 restores its own top, so the
			// slots -2 and -1 stay valid between the two calls.
			LuaLib.LuaGetField(_state, -1, "origin");
			LuaLib.LuaGetField(_state, -2, "direction");

			Vector3 origin = ToVector3(-2);
			Vector3 direction = ToVector3(-1);
			Ray r = new Ray(origin, direction);

			LuaLib.LuaSetTop(_state, top);
			return r;
		}

		public Bounds ToBounds(int stack)
		{
			return new Bounds();
		}

		/// <summary>
		/// A non-function returns null and leaves the stack unchanged. Otherwise a copy is popped
		/// into a new registry reference that the returned LuaFunction holds.
		/// </summary>
		public LuaFunction ToFunction(int stack)
		{
			int top = LuaLib.LuaGetTop(_state);

			LuaTypes luatype = LuaLib.LuaType(_state, stack);
			if (luatype != LuaTypes.Function)
			{
				return null;
			}

			LuaLib.LuaPushValue(_state, stack);
			int reference = LuaLib.LuaRef(_state, LuaIndexes.Registry);
			LuaFunction func = new LuaFunction(_lua, reference);

			return func;
		}

		/// <summary>
		/// Same as ToFunction, for tables.
		/// </summary>
		public LuaTable ToTable(int stack)
		{
			int top = LuaLib.LuaGetTop(_state);

			LuaTypes luatype = LuaLib.LuaType(_state, stack);
			if (luatype != LuaTypes.Table)
			{
				return null;
			}

			LuaLib.LuaPushValue(_state, stack);
			int reference = LuaLib.LuaRef(_state, LuaIndexes.Registry);
			LuaTable tb = new LuaTable(_lua, reference);

			return tb;
		}

		/// <summary>
		/// Only shows whether the C# mapping exists, not whether the Lua userdata is still alive.
		/// </summary>
		public bool IsObjectCache(object o)
		{
			int id = 0;
			if (obj_to_id.TryGetValue(o, out id))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// With is_value true, the object can be found by id only and never through obj_to_id.
		/// </summary>
		public int AddObject(object o, bool is_value = false)
		{
			int id = ++obj_id_helper;
			id_to_obj[id] = o;
			if (!is_value)
				obj_to_id[o] = id;
			return id;
		}

		/// <summary>
		/// Returns the object's id, or 0 when it was not registered.
		/// </summary>
		public int RemoveObject(object o)
		{
			int reference = 0;
			if (obj_to_id.TryGetValue(o, out reference))
			{
				CollectObject(o, reference);
			}

			return reference;
		}

		/// <summary>
		/// Returns the object that was behind the id, or null.
		/// </summary>
		public object RemoveObject(int id)
		{
			object o = null;
			if (id_to_obj.TryGetValue(id, out o))
			{
				CollectObject(o, id);
			}

			return o;
		}

		/// <summary>
		/// Drops both C# mappings. The objects_cache entry on the Lua side is not touched.
		/// </summary>
		public void CollectObject(object o, int id)
		{
			id_to_obj.Remove(id);
			obj_to_id.Remove(o);
		}

		/// <summary>
		/// Returns the new function's registry reference, or -1 when the expression does not
		/// evaluate to a function.
		/// </summary>
		int GetLuaReference(string str)
		{
			LuaFunction f = GetLuaFunction(str);
			if (f != null)
				return f.GetHashCode();

			return -1;
		}

		/// <summary>
		/// Runs "return name" as a Lua chunk. For example, "Vector3.New" yields the New field of
		/// the global Vector3. A function is popped into the registry by luaL_ref, and anything
		/// else is discarded by resetting the top.
		/// </summary>
		public LuaFunction GetLuaFunction(string name)
		{
			int oldTop = LuaLib.LuaGetTop(_state);

			LuaLib.LuaLDoString(_state, $"return {name}");
			LuaTypes luatype = LuaLib.LuaType(_state, -1);
			if (luatype != LuaTypes.Function)
			{
				LuaLib.LuaSetTop(_state, oldTop);
				return null;
			}

			int reference = LuaLib.LuaRef(_state, LuaIndexes.Registry);
			LuaFunction func = new LuaFunction(_lua, reference);

			return func;
		}

		/// <summary>
		/// Same as GetLuaFunction but accepts only tables.
		/// </summary>
		public LuaTable GetLuaTable(string name)
		{
			int oldTop = LuaLib.LuaGetTop(_state);

			LuaLib.LuaLDoString(_state, $"return {name}");

			LuaTypes luatype = LuaLib.LuaType(_state, -1);
			if (luatype != LuaTypes.Table)
			{
				LuaLib.LuaSetTop(_state, oldTop);
				return null;
			}

			int reference = LuaLib.LuaRef(_state, LuaIndexes.Registry);
			LuaTable tb = new LuaTable(_lua, reference);
			return tb;
		}

		/// <summary>
		/// An exact type match passes first. A requested Type accepts runtime Type objects, and any
		/// other type accepts subclasses and implementers.
		/// </summary>
		bool CheckUserData(LuaTypes luaType, Type t, int pos)
		{
			// ToAny returns null for userdata with no cache entry, which fits no type.
			object o = ToAny(pos);
			if (o == null)
				return false;
			Type ot = o.GetType();
			if (t == ot)
				return true;

			bool r = false;
			if (t == typeof (Type))
			{
				r = ot == monoType;
			}
			else
			{
				r = t.IsAssignableFrom(ot);
			}

			return r;
		}

		/// <summary>
		/// 检查给定栈索引处的lua value是否能被转换成对应类型的值
		/// </summary>
		public bool CheckType(Type t, int pos)
		{
			if (t == typeof (object))
				return true;

			LuaTypes luatype = LuaLib.LuaType(_state, pos);
			switch (luatype)
			{
				case LuaTypes.Number:
					// bool counts as primitive, so a Lua number also passes for a bool parameter.
					return t.IsPrimitive || t.IsEnum;
				case LuaTypes.String:
					return t == typeof (string);
				case LuaTypes.UserData:
					return CheckUserData(luatype, t, pos);
				case LuaTypes.Boolean:
					return t == typeof (bool);
				case LuaTypes.Function:
					return t == typeof (LuaFunction);
				case LuaTypes.Table:
					return CheckTableType(t, pos);
				case LuaTypes.Nil:
					// Nil passes for any reference type, as null.
					return t == null || !t.IsValueType;
			}

			return false;
		}

		/// <summary>
		/// 检查给定栈索引处的lua table是否能被转换为t类型
		/// </summary>
		private bool CheckTableType(Type t, int stackPos)
		{
			// Arrays and LuaTable accept any table without looking at its contents, and structs
			// are matched by the table's __class string. For example, {__class = "Vector3"} fits
			// only Vector3. A missing __class or any other type gives false.
			if(t.IsArray)
				return true;

			if (t == typeof (LuaTable))
				return true;

			if (t.IsValueType)
			{
				int top = LuaLib.LuaGetTop(_state);
				LuaLib.LuaPushValue(_state, stackPos);
				LuaLib.LuaGetField(_state, -1, "__class");
				string cls = LuaLib.LuaToString(_state, -1);
				LuaLib.LuaSetTop(_state, top);

				if (cls == "Vector3")
					return t == typeof (Vector3);
				if (cls == "Vector2")
					return t == typeof (Vector2);
				if (cls == "Quaternion")
					return t == typeof (Quaternion);
				if (cls == "Color")
					return t == typeof (Color);
				if (cls == "Vector4")
					return t == typeof (Vector4);
				if (cls == "Ray")
					return t == typeof (Ray);
			}

			return false;
		}

		/// <summary>
		/// The fixed-arity overloads check slots begin, begin+1 and onward, and stop at the first
		/// mismatch through &amp;&amp;.
		/// </summary>
		public bool CheckTypes(int begin, Type type0)
		{
			return CheckType(type0, begin);
		}

		public bool CheckTypes(int begin, Type type0, Type type1)
		{
			return CheckType(type0, begin) && CheckType(type1, begin + 1);
		}

		public bool CheckTypes(int begin, Type type0, Type type1, Type type2)
		{
			return CheckType(type0, begin) && CheckType(type1, begin + 1) && CheckType(type2, begin + 2);
		}

		public bool CheckTypes(int begin, Type type0, Type type1, Type type2, Type type3)
		{
			return CheckType(type0, begin) && CheckType(type1, begin + 1) && CheckType(type2, begin + 2) &&
			       CheckType(type3, begin + 3);
		}

		public bool CheckTypes(int begin, Type type0, Type type1, Type type2, Type type3, Type type4)
		{
			return CheckType(type0, begin) && CheckType(type1, begin + 1) && CheckType(type2, begin + 2) &&
			       CheckType(type3, begin + 3) && CheckType(type4, begin + 4);
		}

		public bool CheckTypes(int begin, Type type0, Type type1, Type type2, Type type3, Type type4, Type type5)
		{
			return CheckType(type0, begin) && CheckType(type1, begin + 1) && CheckType(type2, begin + 2) &&
			       CheckType(type3, begin + 3) && CheckType(type4, begin + 4) && CheckType(type5, begin + 5);
		}

		public bool CheckTypes(int begin, Type type0, Type type1, Type type2, Type type3, Type type4, Type type5,
			Type type6)
		{
			return CheckType(type0, begin) && CheckType(type1, begin + 1) && CheckType(type2, begin + 2) &&
			       CheckType(type3, begin + 3) && CheckType(type4, begin + 4) && CheckType(type5, begin + 5) &&
			       CheckType(type6, begin + 6);
		}

		public bool CheckTypes(int begin, Type type0, Type type1, Type type2, Type type3, Type type4, Type type5,
			Type type6, Type type7)
		{
			return CheckType(type0, begin) && CheckType(type1, begin + 1) && CheckType(type2, begin + 2) &&
			       CheckType(type3, begin + 3) && CheckType(type4, begin + 4) && CheckType(type5, begin + 5) &&
			       CheckType(type6, begin + 6) && CheckType(type7, begin + 7);
		}

		public bool CheckTypes(int begin, Type type0, Type type1, Type type2, Type type3, Type type4, Type type5,
			Type type6, Type type7, Type type8)
		{
			return CheckType(type0, begin) && CheckType(type1, begin + 1) && CheckType(type2, begin + 2) &&
			       CheckType(type3, begin + 3) && CheckType(type4, begin + 4) && CheckType(type5, begin + 5) &&
			       CheckType(type6, begin + 6) && CheckType(type7, begin + 7) && CheckType(type8, begin + 8);
		}

		public bool CheckTypes(int begin, Type type0, Type type1, Type type2, Type type3, Type type4, Type type5,
			Type type6, Type type7, Type type8, Type type9)
		{
			return CheckType(type0, begin) && CheckType(type1, begin + 1) && CheckType(type2, begin + 2) &&
			       CheckType(type3, begin + 3) && CheckType(type4, begin + 4) && CheckType(type5, begin + 5) &&
			       CheckType(type6, begin + 6) && CheckType(type7, begin + 7) && CheckType(type8, begin + 8) &&
			       CheckType(type9, begin + 9);
		}

		public bool CheckTypes(int begin, params Type[] types)
		{
			// Type i is checked against slot begin+i.
			for (int i = 0; i < types.Length; i++)
			{
				if (!CheckType(types[i], i + begin))
					return false;
			}

			return true;
		}

		/// <summary>
		/// For example, with t=int, count 1 and the table {1, 2} at begin, the int[] check
		/// succeeds. A single number skips that test and is checked as one element.
		/// </summary>
		public bool CheckParamsType(Type t, int begin, int count)
		{
			if (t == typeof (System.Object))
				return true;
			// The elements may also come as one array (a Lua table or a C# array).
			if (count == 1 && LuaLib.LuaType(_state, begin) != LuaTypes.Number && CheckType(t.MakeArrayType(), begin))
				return true;
			for (int i = 0; i < count; i++)
			{
				if (!CheckType(t, i + begin))
					return false;
			}

			return true;
		}

		/// <summary>
		/// Requires the exact type T. ToAny returns numbers as double, so a number matches only
		/// when T is double.
		/// </summary>
		public T[] GetParamsObject<T>(int stackPos, int count)
		{
			List<T> l = new List<T>();
			T arg = default(T);
			while (count > 0)
			{
				object v = ToAny(stackPos);
				++stackPos;
				--count;
				if (v != null && v.GetType() == typeof (T))
				{
					arg = (T) v;
					l.Add(arg);
				}
				else
				{
					LuaLib.LuaLError(_state, $"#{stackPos} expecte {typeof (T).Name}, got nil");
					break;
				}
			}

			return l.ToArray();
		}

		/// <summary>
		/// Raises a Lua error unless the slot holds a runtime Type object.
		/// </summary>
		public Type ToType(int stackPos)
		{
			object obj = ToObject(stackPos);
			if (obj == null || obj.GetType() != monoType)
			{
				LuaLib.LuaLError(_state, $"Type expected, got {((obj == null) ? "nil" : obj.GetType().Name)}");
			}

			return (Type) obj;
		}

		/// <summary>
		/// Pushes the referenced value and walks the dotted path. For example, "a.b.c" reads t.a,
		/// then .b, then .c. The stack is reset to its old top afterwards.
		/// </summary>
		public object GetRefField(int reference, string field)
		{
			int top = LuaLib.LuaGetTop(_state);
			LuaLib.LuaGetRef(_state, reference);
			object o = GetField(FullPathToArray(field));
			LuaLib.LuaSetTop(_state, top);
			return o;
		}

		public object GetRefField(int reference, object field)
		{
			int top = LuaLib.LuaGetTop(_state);
			LuaLib.LuaGetRef(_state, reference);
			PushVarObject(field);
			LuaLib.LuaGetTable(_state, -2);
			object o = ToAny(-1);
			LuaLib.LuaSetTop(_state, top);
			return o;
		}

		/// <summary>
		/// Each step indexes the value at -2, which is the previous step's result, with the key
		/// just pushed. It stops at the first nil, and the caller resets the stack.
		/// </summary>
		public object GetField(string[] remainingPath)
		{
			object returnValue = null;
			for (int i = 0; i < remainingPath.Length; i++)
			{
				LuaLib.LuaPushString(_state, remainingPath[i]);
				LuaLib.LuaGetTable(_state, -2);
				returnValue = ToAny(-1);
				if (returnValue == null)
					break;
			}

			return returnValue;
		}

		public void SetRefField(int reference, string field, object obj)
		{
			int top = LuaLib.LuaGetTop(_state);
			LuaLib.LuaGetRef(_state, reference);
			LuaLib.LuaPushString(_state, field);
			PushVarObject(obj);
			// lua_settable sets t[field] = obj, so a __newindex metamethod on the table applies.
			LuaLib.LuaSetTable(_state, -3);
			LuaLib.LuaSetTop(_state, top);
		}

		public void SetRefField(int reference, object field, object obj)
		{
			int top = LuaLib.LuaGetTop(_state);
			LuaLib.LuaGetRef(_state, reference);
			PushVarObject(field);
			PushVarObject(obj);
			LuaLib.LuaSetTable(_state, -3);
			LuaLib.LuaSetTop(_state, top);
		}

		/// <summary>
		/// Needs a table on top of the stack. It walks all path segments but the last, sets the
		/// last key on the table it reached, and does not reset the stack.
		/// </summary>
		public void SetField(string[] remainingPath, object val)
		{
			for (int i = 0; i < remainingPath.Length - 1; i++)
			{
				LuaLib.LuaPushString(_state, remainingPath[i]);
				LuaLib.LuaGetTable(_state, -2);
			}

			LuaLib.LuaPushString(_state, remainingPath[remainingPath.Length - 1]);
			PushVarObject(val);
			LuaLib.LuaSetTable(_state, -3);
		}

		public static bool IsClassOf(Type child, Type parent)
		{
			// True when child is parent itself, derives from it, or implements it.
			return child == parent || parent.IsAssignableFrom(child);
		}

		private static string[] FullPathToArray(string fullPath)
		{
			return fullPath.Split('.');
		}
	}
}
