// Stand-in for Unity's UnityEngine.Shader (engine not available here): shaders are names only
// (no GPU); Find answers one shared Shader per name; global properties are kept as data.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_ByName = new Dictionary<string, Shader>();
		static readonly Dictionary<string, int> s_PropertyIds = new Dictionary<string, int>();
		static readonly List<string> s_PropertyNames = new List<string>();
		static readonly Dictionary<int, object> s_Globals = new Dictionary<int, object>();

		int m_RenderQueue = 2000;

		internal Shader()
		{
		}

		/// <summary>Returns the shader of that name (one instance per name; shaders are not compiled here).</summary>
		public static Shader Find(string name)
		{
			if (name == null)
				return null;
			Shader s;
			if (!s_ByName.TryGetValue(name, out s) || s == null)
			{
				s = new Shader();
				s.name = name;
				// Unity's standard queues: shaders named as transparent draw in the Transparent queue.
				if (name.IndexOf("Transparent", System.StringComparison.OrdinalIgnoreCase) >= 0)
					s.m_RenderQueue = 3000;
				s_ByName[name] = s;
			}
			return s;
		}

		public int renderQueue { get { return m_RenderQueue; } }

		public static int PropertyToID(string name)
		{
			int id;
			if (name == null) name = "";
			if (!s_PropertyIds.TryGetValue(name, out id))
			{
				id = s_PropertyNames.Count;
				s_PropertyNames.Add(name);
				s_PropertyIds[name] = id;
			}
			return id;
		}

		public static void SetGlobalColor(string propertyName, Color color) { s_Globals[PropertyToID(propertyName)] = color; }
		public static void SetGlobalVector(string propertyName, Vector4 vec) { s_Globals[PropertyToID(propertyName)] = vec; }
		public static void SetGlobalMatrix(string propertyName, Matrix4x4 mat) { s_Globals[PropertyToID(propertyName)] = mat; }
		public static void SetGlobalTexture(string propertyName, Texture tex) { s_Globals[PropertyToID(propertyName)] = tex; }

		static T GetGlobal<T>(string propertyName)
		{
			object v;
			if (s_Globals.TryGetValue(PropertyToID(propertyName), out v) && v is T)
				return (T)v;
			return default(T);
		}

		public static Vector4 GetGlobalVector(string propertyName) { return GetGlobal<Vector4>(propertyName); }
		public static Matrix4x4 GetGlobalMatrix(string propertyName) { return GetGlobal<Matrix4x4>(propertyName); }
		public static Texture GetGlobalTexture(string propertyName) { return GetGlobal<Texture>(propertyName); }
	}
}
