// Stand-in for Unity's UnityEngine.Object (engine not available here): names, instance ids,
// Destroy (deferred to the end of the frame) / DestroyImmediate, Instantiate copying a GameObject
// tree with its components, DontDestroyOnLoad, FindObject(s)OfType and Unity's
// "a destroyed object compares equal to null".
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Objects get increasing ids from one shared counter and a destroyed flag, and the equality
	/// and bool operators treat a flagged object as null. Instantiate copies a GameObject tree in
	/// three passes over one map from originals to copies. The first pass creates objects and
	/// component instances. The second copies fields, remapping references through the map. The
	/// third rebuilds the parenting, and only then is the new tree activated.
	/// </summary>
	[Flags]
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1,
		HideInInspector = 2,
		DontSaveInEditor = 4,
		NotEditable = 8,
		DontSaveInBuild = 16,
		DontUnloadUnusedAsset = 32,
		DontSave = 52,
		HideAndDontSave = 61
	}

	public class Object
	{
		static int s_nextId = 1;
		int m_InstanceID;
		string m_Name = "";
		internal bool m_Destroyed;

		public Object()
		{
			m_InstanceID = s_nextId++;
		}

		// A component's name is its GameObject's.
		public string name
		{
			get
			{
				Component c = this as Component;
				return c != null && (object)c.m_GameObject != null ? c.m_GameObject.name : m_Name;
			}
			set
			{
				Component c = this as Component;
				if (c != null && (object)c.m_GameObject != null) c.m_GameObject.name = value;
				else m_Name = value ?? "";
			}
		}

		public HideFlags hideFlags { get; set; }

		public int GetInstanceID() { return m_InstanceID; }

		static bool IsNullOrDestroyed(Object o)
		{
			return (object)o == null || o.m_Destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNullOrDestroyed(x), yn = IsNullOrDestroyed(y);
			if (xn || yn) return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object exists) { return !IsNullOrDestroyed(exists); }

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (o == null && other != null && !(other is Object)) return false;
			return this == o;
		}

		public override int GetHashCode() { return m_InstanceID; }

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		// ---- destruction ----

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNullOrDestroyed(obj)) return;
			PlayerLoop.QueueDestroy(obj, t);
		}

		public static void DestroyObject(Object obj) { Destroy(obj, 0f); }
		public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

		/// <summary>
		/// This stub ignores allowDestroyingAssets and destroys an asset like any scene object,
		/// while Unity refuses to destroy an asset unless the flag is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNullOrDestroyed(obj)) return;
			obj.DestroyNow();
		}

		// Runs the object's teardown (messages, detaching) and marks it destroyed.
		internal virtual void DestroyNow()
		{
			m_Destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (IsNullOrDestroyed(target)) return;
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			// This stub marks the root of the target's hierarchy even when the target is a child,
			// while Unity applies DontDestroyOnLoad only to root objects and warns otherwise.
			if (go != null) go.transform.root.gameObject.m_DontDestroy = true;
		}

		// ---- finding ----

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type);
			return all.Length > 0 ? all[0] : null;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> result = new List<Object>();
			foreach (GameObject go in GameObject.s_All)
			{
				if (go.m_Destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) { result.Add(go); continue; }
				foreach (Component c in go.m_Components)
				{
					if (c.m_Destroyed || !type.IsInstanceOfType(c)) continue;
					Behaviour b = c as Behaviour;
					if (b != null && !b.enabled) continue;
					result.Add(c);
				}
			}
			foreach (ScriptableObject so in ScriptableObject.s_All)
				if (!so.m_Destroyed && type.IsInstanceOfType(so)) result.Add(so);
			return result.ToArray();
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			Object[] all = FindObjectsOfType(typeof(T));
			T[] r = new T[all.Length];
			for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
			return r;
		}

		// ---- instantiation ----

		public static Object Instantiate(Object original)
		{
			return InstantiateImpl(original, null, false, Vector3.zero, Quaternion.identity, false);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return InstantiateImpl(original, null, true, position, rotation, false);
		}

		public static Object Instantiate(Object original, Transform parent)
		{
			return InstantiateImpl(original, parent, false, Vector3.zero, Quaternion.identity, false);
		}

		public static Object Instantiate(Object original, Transform parent, bool worldPositionStays)
		{
			return InstantiateImpl(original, parent, false, Vector3.zero, Quaternion.identity, worldPositionStays);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Instantiate((Object)original);
		}

		static Object InstantiateImpl(Object original, Transform parent, bool placed, Vector3 pos, Quaternion rot, bool worldStays)
		{
			if (IsNullOrDestroyed(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if (comp != null) go = comp.gameObject;
			if (go == null)
			{
				// A plain asset (material, controller, scriptable object...): a field copy.
				Object copy = CloneFields(original, new Dictionary<Object, Object>());
				copy.name = original.name + "(Clone)";
				if (copy is ScriptableObject) ScriptableObject.s_All.Add((ScriptableObject)copy);
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = InstantiateTree(go, map);
			clone.name = go.name + "(Clone)";
			Transform src = go.transform, t = clone.transform;
			if (parent != null)
			{
				if (worldStays)
				{
					t.SetParent(parent, false);
					t.position = src.position; t.rotation = src.rotation;
				}
				else t.SetParent(parent, false);
			}
			else
			{
				t.localPosition = src.position;
				t.localRotation = src.rotation;
			}
			if (placed) { t.position = pos; t.rotation = rot; }
			clone.ActivateNewTree();
			return comp != null ? map[comp] : clone;
		}

		// Copies the tree of objects under go (not yet parented, not yet awake).
		static GameObject InstantiateTree(GameObject root, Dictionary<Object, Object> map)
		{
			List<GameObject> sources = new List<GameObject>();
			CollectTree(root, sources);
			// Phase 1: new objects and fresh component instances, so references can be mapped.
			foreach (GameObject s in sources)
			{
				GameObject g = new GameObject(s.name, false, s.transform is RectTransform);
				g.m_Tag = s.m_Tag; g.m_Layer = s.m_Layer; g.m_ActiveSelf = s.m_ActiveSelf; g.isStatic = s.isStatic;
				g.hideFlags = s.hideFlags;
				map[s] = g;
				map[s.transform] = g.transform;
				foreach (Component c in s.m_Components)
				{
					if (c is Transform || c.m_Destroyed) continue;
					Component nc = (Component)NewInstanceOf(c.GetType());
					nc.m_GameObject = g;
					if (c is Behaviour) ((Behaviour)nc).m_Enabled = ((Behaviour)c).m_Enabled;
					g.m_Components.Add(nc);
					map[c] = nc;
				}
			}
			// Phase 2: fields.
			foreach (GameObject s in sources)
			{
				GameObject g = (GameObject)map[s];
				s.transform.CopyLocalTo(g.transform);
				foreach (Component c in s.m_Components)
				{
					if (c is Transform || c.m_Destroyed) continue;
					// Unity serializes the original and deserializes the copy.
					ISerializationCallbackReceiver rc = c as ISerializationCallbackReceiver;
					if (rc != null) CallbackSafe(rc.OnBeforeSerialize);
					CopyFields(c, map[c], map, 0);
					rc = map[c] as ISerializationCallbackReceiver;
					if (rc != null) CallbackSafe(rc.OnAfterDeserialize);
				}
			}
			// Phase 3: hierarchy.
			foreach (GameObject s in sources)
			{
				if (s == root) continue;
				Transform nt = (Transform)map[s.transform];
				nt.AttachTo((Transform)map[s.transform.parent]);
			}
			return (GameObject)map[root];
		}

		static void CallbackSafe(Action a)
		{
			try { a(); }
			catch (Exception e) { Debug.LogException(e); }
		}

		static void CollectTree(GameObject g, List<GameObject> list)
		{
			list.Add(g);
			foreach (Transform c in g.transform.m_Children) CollectTree(c.gameObject, list);
		}

		internal static object NewInstanceOf(Type t)
		{
			try { return Activator.CreateInstance(t, true); }
			catch (MissingMethodException) { return System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t); }
		}

		static Object CloneFields(Object original, Dictionary<Object, Object> map)
		{
			Object copy = (Object)NewInstanceOf(original.GetType());
			CopyFields(original, copy, map, 0);
			return copy;
		}

		// Scripts (MonoBehaviours, including the UGUI ones, and ScriptableObjects) are copied by Unity's
		// serialization rule: public or [SerializeField] fields, not [NonSerialized] or readonly, of a
		// serializable type; their other fields keep the fresh instance's values (field initializers),
		// so runtime state such as event listeners is not carried over. Native engine objects
		// (renderers, materials, ... declared in UnityEngine*) have all their fields copied, as the
		// engine's native side would. Arrays, lists and [Serializable] classes are copied deep;
		// references to objects inside the copied tree are pointed at their copies.
		static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
		{
			bool script = from is MonoBehaviour || from is ScriptableObject;
			for (Type t = from.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				if (t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour) || t == typeof(ScriptableObject)) continue;
				bool all = !script && IsEngineNamespace(t.Namespace);
				CopyDeclaredFields(t, from, to, map, depth, all);
			}
		}

		static void CopyDeclaredFields(Type t, object from, object to, Dictionary<Object, Object> map, int depth, bool all)
		{
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!all && !IsSerializedField(f)) continue;
				f.SetValue(to, CopyValue(f.GetValue(from), map, depth, all));
			}
		}

		static bool IsEngineNamespace(string ns)
		{
			return ns != null && ns.StartsWith("UnityEngine");
		}

		static bool IsSerializedField(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsNotSerialized) return false;
			if (!f.IsPublic && f.GetCustomAttributes(typeof(SerializeField), true).Length == 0) return false;
			return IsSerializableType(f.FieldType, 0);
		}

		static bool IsSerializableType(Type ft, int depth)
		{
			if (ft.IsPrimitive || ft.IsEnum || ft == typeof(string) || ft.IsValueType) return true;
			if (typeof(Object).IsAssignableFrom(ft)) return true;
			if (depth > 0) return false;
			if (ft.IsArray) return ft.GetArrayRank() == 1 && IsSerializableType(ft.GetElementType(), depth + 1);
			if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) return IsSerializableType(ft.GetGenericArguments()[0], depth + 1);
			return ft.IsClass && !ft.IsAbstract && ft.IsSerializable && !typeof(Delegate).IsAssignableFrom(ft)
				&& !typeof(IDictionary).IsAssignableFrom(ft) && (!ft.IsGenericType || ft.BaseType != typeof(object));
		}

		static object CopyValue(object v, Dictionary<Object, Object> map, int depth, bool all)
		{
			if (v == null) return null;
			Object uo = v as Object;
			if (uo != null)
			{
				Object mapped;
				return map.TryGetValue(uo, out mapped) ? mapped : uo;
			}
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || v is Delegate || v is Type || v is MemberInfo) return v;
			if (depth > 8) return v;
			if (t.IsArray)
			{
				Array a = (Array)((Array)v).Clone();
				if (a.Rank == 1 && !t.GetElementType().IsPrimitive)
					for (int i = 0; i < a.Length; i++) a.SetValue(CopyValue(a.GetValue(i), map, depth + 1, all), i);
				return a;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)v;
				IList dst = (IList)Activator.CreateInstance(t, src.Count);
				foreach (object e in src) dst.Add(CopyValue(e, map, depth + 1, all));
				return dst;
			}
			if (!t.IsValueType && t.IsSerializable && !(v is IDictionary) && !(v is System.Runtime.Serialization.ISerializable))
			{
				object c = NewInstanceOf(t);
				for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
					CopyDeclaredFields(bt, v, c, map, depth + 1, all);
				return c;
			}
			return v;
		}
	}
}
