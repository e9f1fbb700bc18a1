// Stand-in for Unity's UnityEngine.Component, Behaviour, MonoBehaviour and ScriptableObject
// (engine not available here): the component lifecycle (Awake, OnEnable, OnDisable, OnDestroy),
// coroutines, and messages found by name through reflection as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;
		internal bool m_Awoken;
		internal bool m_OnEnableCalled;
		internal bool m_Started;

		public Component() { }

		public GameObject gameObject { get { return m_GameObject; } }

		public Transform transform { get { return m_GameObject != null ? m_GameObject.transform : null; } }

		public bool CompareTag(string tag) { return m_GameObject != null && m_GameObject.CompareTag(tag); }

		public T GetComponent<T>() { return m_GameObject == null ? default(T) : m_GameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
		public void GetComponentsInChildren<T>(List<T> results) { m_GameObject.GetComponentsInChildren(results); }
		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { m_GameObject.GetComponentsInChildren(includeInactive, results); }

		internal virtual bool IsEnabledFlag { get { return true; } }

		// The object became active in the hierarchy (or the component was added to an active one).
		internal void OnBecameActive()
		{
			if (m_Destroyed) return;
			MonoBehaviour mb = this as MonoBehaviour;
			if (!m_Awoken)
			{
				m_Awoken = true;
				if (mb != null)
				{
					PlayerLoop.Register(mb);
					Messages.Call(this, "Awake");
				}
			}
			if (m_Destroyed || !IsEnabledFlag || m_OnEnableCalled) return;
			if (m_GameObject == null || !m_GameObject.activeInHierarchy) return;
			m_OnEnableCalled = true;
			if (mb != null) Messages.Call(this, "OnEnable");
		}

		internal void OnBecameInactive()
		{
			MonoBehaviour mb = this as MonoBehaviour;
			if (mb != null) mb.StopAllCoroutines();
			if (!m_OnEnableCalled) return;
			m_OnEnableCalled = false;
			if (mb != null) Messages.Call(this, "OnDisable");
		}

		internal void RunOnDestroy()
		{
			MonoBehaviour mb = this as MonoBehaviour;
			if (mb != null)
			{
				mb.StopAllCoroutines();
				if (m_Awoken) Messages.Call(this, "OnDestroy");
				PlayerLoop.Unregister(mb);
			}
		}

		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			if (this is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			if (m_GameObject != null && m_GameObject.activeInHierarchy) OnBecameInactive();
			RunOnDestroy();
			m_Destroyed = true;
			if (m_GameObject != null) m_GameObject.m_Components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public Behaviour() { }

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (m_Destroyed || m_GameObject == null || !m_Awoken || !m_GameObject.activeInHierarchy) return;
				if (value) OnBecameActive();
				else if (m_OnEnableCalled)
				{
					m_OnEnableCalled = false;
					if (this is MonoBehaviour) Messages.Call(this, "OnDisable");
				}
			}
		}

		internal override bool IsEnabledFlag { get { return m_Enabled; } }

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && !m_Destroyed && m_GameObject != null && m_GameObject.activeInHierarchy; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

		public MonoBehaviour() { }

		public static void print(object message) { Debug.Log(message); }

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null) throw new NullReferenceException("routine is null");
			if (m_GameObject == null || !m_GameObject.activeInHierarchy || m_Destroyed)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine(this, routine);
			m_Coroutines.Add(c);
			PlayerLoop.s_Coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine c in m_Coroutines.ToArray())
				if (c.m_Routine == routine) c.Stop();
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && routine.m_Owner == this) routine.Stop();
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in m_Coroutines.ToArray()) c.Stop();
		}
	}

	public class ScriptableObject : Object
	{
		internal static readonly List<ScriptableObject> s_All = new List<ScriptableObject>();

		public ScriptableObject() { }

		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			// Only the constructor runs here, so Awake and OnEnable are never called on the new
			// object, unlike Unity's CreateInstance, which calls both. Unity's generic
			// CreateInstance also asks only that T be a ScriptableObject, with no new()
			// constraint.
			T so = new T();
			s_All.Add(so);
			return so;
		}

		internal override void DestroyNow()
		{
			if (m_Destroyed) return;
			Messages.Call(this, "OnDisable");
			Messages.Call(this, "OnDestroy");
			m_Destroyed = true;
			s_All.Remove(this);
		}
	}

	// Finds and calls the engine messages (Awake, Update, ...) by name, on any access level,
	// declared on the type or its bases. An exception in a message is logged; the caller goes on.
	internal static class Messages
	{
		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_Cache = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		// The parameterless message (or, failing that, one whose parameters all have defaults).
		internal static MethodInfo Find(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!s_Cache.TryGetValue(type, out byName)) s_Cache[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (byName.TryGetValue(name, out m)) return m;
			m = null;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(Flags))
					if (mi.Name == name && !mi.IsGenericMethodDefinition && mi.GetParameters().Length == 0) { m = mi; break; }
			byName[name] = m;
			return m;
		}

		// A method by name taking no argument or one that the value fits.
		internal static MethodInfo FindForArg(Type type, string name, object value)
		{
			MethodInfo zero = null;
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(Flags))
				{
					if (mi.Name != name || mi.IsGenericMethodDefinition) continue;
					ParameterInfo[] ps = mi.GetParameters();
					if (ps.Length == 1)
					{
						Type pt = ps[0].ParameterType;
						if (value == null ? !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null : pt.IsInstanceOfType(value))
							return mi;
					}
					else if (ps.Length == 0 && zero == null) zero = mi;
				}
				if (zero != null) return zero;
			}
			return null;
		}

		internal static object Invoke(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e, target as Object);
			}
			catch (Exception e)
			{
				Debug.LogException(e, target as Object);
			}
			return null;
		}

		// Calls a parameterless message; an IEnumerator-returning Start runs as a coroutine.
		internal static bool Call(object target, string name)
		{
			MethodInfo m = Find(target.GetType(), name);
			if (m == null) return false;
			object r = Invoke(target, m, null);
			IEnumerator e = r as IEnumerator;
			MonoBehaviour mb = target as MonoBehaviour;
			if (e != null && mb != null && name == "Start") mb.StartCoroutine(e);
			return true;
		}

		internal static bool SendToObject(GameObject go, string name, object value)
		{
			bool found = false;
			foreach (Component c in go.m_Components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_Destroyed) continue;
				MethodInfo m = FindForArg(mb.GetType(), name, value);
				if (m == null) continue;
				found = true;
				object r = Invoke(mb, m, m.GetParameters().Length == 0 ? null : new object[] { value });
				IEnumerator e = r as IEnumerator;
				if (e != null && go.activeInHierarchy) mb.StartCoroutine(e);
			}
			return found;
		}
	}
}
