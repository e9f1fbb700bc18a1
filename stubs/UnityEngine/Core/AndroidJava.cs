// Stand-in for Unity's UnityEngine.AndroidJavaObject / AndroidJavaClass (engine and Java VM not
// available here). The Java side is a device: every call is recorded in AndroidJNIStandIn.Calls and
// returns the default of its type (an object-typed result is a fresh AndroidJavaObject, so chained
// calls are recorded too), unless the host set a value in AndroidJNIStandIn.Returns. Answers from Java
// come back the way the device sends them: GameObject.Find(name).SendMessage(method, msg).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AndroidJNIStandIn
	{
		public sealed class Call
		{
			public string ClassName;
			public string Method;
			public object[] Args;
			public bool IsStatic;

			public override string ToString()
			{
				return ClassName + (IsStatic ? "::" : ".") + Method + "(" + string.Join(", ", Array.ConvertAll(Args ?? new object[0], a => a == null ? "null" : a.ToString())) + ")";
			}
		}

		// Every call made on the Java side, in order.
		public static readonly List<Call> Calls = new List<Call>();

		// Host: values returned for "<class name>.<method>" (otherwise the type's default).
		public static readonly Dictionary<string, object> Returns = new Dictionary<string, object>();

		internal static T Answer<T>(string className, string member, object[] args, bool isStatic)
		{
			Calls.Add(new Call { ClassName = className, Method = member, Args = args ?? new object[0], IsStatic = isStatic });
			object v;
			if (Returns.TryGetValue(className + "." + member, out v) && (v == null || v is T)) return (T)v;
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + member, true);
			return default(T);
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		internal readonly string m_ClassName;

		internal AndroidJavaObject(string className, bool noRecord) { m_ClassName = className; }

		public void CallStatic(string methodName, params object[] args) { AndroidJNIStandIn.Answer<object>(m_ClassName, methodName, args, true); }

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return AndroidJNIStandIn.Answer<ReturnType>(m_ClassName, methodName, args, true); }

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, true) { }
	}
}
