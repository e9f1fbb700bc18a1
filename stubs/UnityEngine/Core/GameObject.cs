// Stand-in for Unity's UnityEngine.GameObject (engine not available here): components,
// AddComponent running Awake/OnEnable at once (RequireComponent honoured), GetComponent(s)
// (InChildren), SetActive with OnEnable/OnDisable, Find, tags, SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		/// <summary>
		/// Neither constructor sets m_Type2, so AddComponent's third slot is always null. Unity's
		/// RequireComponent also has a constructor taking three types.
		/// </summary>
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
		public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
	}

	public sealed class GameObject : Object
	{
		// Every live scene object (assets such as loaded prefabs are not listed).
		internal static readonly List<GameObject> s_All = new List<GameObject>();

		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_ActiveSelf = true;
		internal string m_Tag = "Untagged";
		internal int m_Layer;
		internal bool m_DontDestroy;
		internal bool m_IsAsset;
		internal string m_Scene;

		public GameObject() : this("GameObject") { }

		public GameObject(string name) : this(name, false, false) { }

		public GameObject(string name, params Type[] components) : this(name, false, Array.IndexOf(components, typeof(RectTransform)) >= 0)
		{
			foreach (Type t in components)
				if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
		}

		// asset: not in the scene (a loaded prefab); its components are not woken until copied.
		internal GameObject(string name, bool asset, bool rect)
		{
			this.name = name;
			m_IsAsset = asset;
			m_Transform = rect ? new RectTransform() : new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			if (!asset)
			{
				s_All.Add(this);
				m_Scene = SceneManagement.SceneManager.s_ActiveName;
			}
		}

		internal static GameObject CreateAsset(string name)
		{
			return new GameObject(name, true, false);
		}

		public Transform transform { get { return m_Transform; } }

		public GameObject gameObject { get { return this; } }

		public string tag
		{
			get { return m_Tag; }
			// Any non-empty string is stored as the tag, and null or empty becomes "Untagged".
			// Unity accepts only tags defined in the project and reports an error for any other.
			set { m_Tag = string.IsNullOrEmpty(value) ? "Untagged" : value; }
		}

		/// <summary>
		/// A plain string comparison, so an undefined tag simply compares unequal. Unity reports an
		/// error when the tag is not defined.
		/// </summary>
		public bool CompareTag(string tag) { return m_Tag == tag; }

		public int layer
		{
			get { return m_Layer; }
			// Any int is stored as the layer. Unity accepts only layers 0 to 31 and logs an error
			// for a value outside that range.
			set { m_Layer = value; }
		}

		public bool isStatic { get; set; }

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				if (m_Destroyed || m_IsAsset) return false;
				for (Transform t = m_Transform; t != null; t = t.m_Parent)
					if (!t.m_GameObject.m_ActiveSelf) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (m_Destroyed || value == m_ActiveSelf) return;
			bool parentActive = m_Transform.m_Parent == null ? !m_IsAsset : m_Transform.m_Parent.gameObject.activeInHierarchy;
			m_ActiveSelf = value;
			if (!parentActive) return;
			if (value) ActivateTree(this);
			else DeactivateTree(this);
		}

		// The tree became active in hierarchy: Awake where pending, then OnEnable.
		internal static void ActivateTree(GameObject go)
		{
			if (!go.m_ActiveSelf || go.m_Destroyed) return;
			foreach (Component c in go.m_Components.ToArray()) c.OnBecameActive();
			foreach (Transform ch in go.m_Transform.m_Children.ToArray()) ActivateTree(ch.m_GameObject);
		}

		internal static void DeactivateTree(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray()) c.OnBecameInactive();
			foreach (Transform ch in go.m_Transform.m_Children.ToArray())
				if (ch.m_GameObject.m_ActiveSelf) DeactivateTree(ch.m_GameObject);
		}

		// A freshly instantiated tree: wake it if it is active in the hierarchy.
		internal void ActivateNewTree()
		{
			if (activeInHierarchy) ActivateTree(this);
		}

		// ---- components ----

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			if (m_Destroyed) return null;
			if (componentType == typeof(Transform)) return null;
			if (componentType == typeof(RectTransform))
			{
				if (m_Transform is RectTransform) return null;
				ReplaceTransformWithRect();
				return m_Transform;
			}
			foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type req in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (req != null && GetComponent(req) == null && !req.IsAbstract) AddComponent(req);
			Component c = (Component)NewInstanceOf(componentType);
			c.m_GameObject = this;
			m_Components.Add(c);
			if (activeInHierarchy) c.OnBecameActive();
			return c;
		}

		void ReplaceTransformWithRect()
		{
			Transform old = m_Transform;
			RectTransform rt = new RectTransform();
			rt.m_GameObject = this;
			rt.TakeOverFrom(old);
			rt.SetLocalPosition(old.m_LocalPosition);
			int idx = m_Components.IndexOf(old);
			m_Components[idx] = rt;
			m_Transform = rt;
			old.m_Destroyed = true;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			GetComponents(list);
			return list.ToArray();
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && c is T) results.Add((T)(object)c);
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		}

		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy) return null;
			Component c = GetComponent(type);
			if (c != null) return c;
			foreach (Transform ch in m_Transform.m_Children)
			{
				c = ch.m_GameObject.GetComponentInChildren(type, includeInactive);
				if (c != null) return c;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			GetComponentsInChildren(includeInactive, list);
			return list.ToArray();
		}

		public void GetComponentsInChildren<T>(List<T> results) { GetComponentsInChildren(false, results); }

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			List<Component> all = new List<Component>();
			CollectInChildren(typeof(T), includeInactive, all);
			foreach (Component c in all) results.Add((T)(object)c);
		}

		public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

		public Component[] GetComponentsInChildren(Type type, bool includeInactive)
		{
			List<Component> all = new List<Component>();
			CollectInChildren(type, includeInactive, all);
			return all.ToArray();
		}

		void CollectInChildren(Type type, bool includeInactive, List<Component> into)
		{
			if (!includeInactive && !activeInHierarchy) return;
			foreach (Component c in m_Components)
				if (!c.m_Destroyed && type.IsInstanceOfType(c)) into.Add(c);
			foreach (Transform ch in m_Transform.m_Children)
				ch.m_GameObject.CollectInChildren(type, includeInactive, into);
		}

		// ---- messages ----

		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			// As in Unity, messages are not sent to inactive objects.
			if (m_Destroyed || !activeInHierarchy) return;
			bool found = Messages.SendToObject(this, methodName, value);
			if (!found && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		// ---- finding ----

		public static GameObject Find(string name)
		{
			if (name == null) return null;
			if (name.IndexOf('/') < 0)
			{
				foreach (GameObject go in s_All)
					if (go.name == name && go.activeInHierarchy) return go;
				return null;
			}
			bool rooted = name.StartsWith("/");
			string path = rooted ? name.Substring(1) : name;
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			string rest = slash < 0 ? null : path.Substring(slash + 1);
			foreach (GameObject go in s_All)
			{
				if (go.name != first || !go.activeInHierarchy) continue;
				if (rooted && go.m_Transform.m_Parent != null) continue;
				if (rest == null) return go;
				Transform t = go.m_Transform.Find(rest);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}

		// ---- destruction ----

		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			bool wasActive = activeInHierarchy;
			// OnDisable then OnDestroy, parent first, then the children.
			if (wasActive)
				foreach (Component c in m_Components.ToArray()) c.OnBecameInactive();
			foreach (Component c in m_Components.ToArray())
			{
				if (c is Transform) continue;
				c.RunOnDestroy();
				c.m_Destroyed = true;
			}
			foreach (Transform ch in m_Transform.m_Children.ToArray())
				ch.m_GameObject.DestroyNow();
			if (m_Transform.m_Parent != null) m_Transform.m_Parent.m_Children.Remove(m_Transform);
			m_Transform.m_Parent = null;
			m_Transform.m_Destroyed = true;
			m_Destroyed = true;
			s_All.Remove(this);
		}
	}
}
