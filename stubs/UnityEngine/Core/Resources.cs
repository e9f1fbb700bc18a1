// Stand-in for Unity's UnityEngine.Resources, TextAsset and
// UnityEngine.SceneManagement (engine not available here). Resources.Load reads
// <Application.dataPath>/Resources/<path>.txt|.bytes|.json as a TextAsset, and <path>.png|.jpg, when a
// Texture2D or Sprite is asked, as a blank Texture2D of the image's size (a Sprite over all of it), as
// asset bundles do; for any other asked type it gives a blank placeholder of that type (a GameObject
// placeholder is named after the path);
// nothing is found (null) when no file exists and a TextAsset is asked. Scenes load empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class TextAsset : Object
	{
		byte[] m_Bytes = new byte[0];

		public TextAsset() { }

		// For the engine stand-in (asset bundles, Resources): a text asset holding these bytes.
		public TextAsset(string name, byte[] bytes)
		{
			this.name = name;
			m_Bytes = bytes ?? new byte[0];
		}

		public string text
		{
			get
			{
				int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
			}
		}

		public byte[] bytes { get { return m_Bytes; } }

		public override string ToString() { return text; }
	}

	public sealed class Resources
	{
		static readonly string[] s_TextExtensions = { ".txt", ".bytes", ".json" };

		internal static string ResourcesFolder { get { return Path.Combine(Application.dataPath, "Resources"); } }

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (path == null) return null;
			string baseName = Path.Combine(ResourcesFolder, path.Replace('\\', '/'));
			string file = null;
			foreach (string ext in s_TextExtensions)
				if (File.Exists(baseName + ext)) { file = baseName + ext; break; }
			string name = Path.GetFileName(path);
			if (file != null && systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
				return new TextAsset(name, File.ReadAllBytes(file));
			if (systemTypeInstance == typeof(TextAsset)) return null;
			string image = File.Exists(baseName + ".png") ? baseName + ".png" : File.Exists(baseName + ".jpg") ? baseName + ".jpg" : null;
			if (image != null && (systemTypeInstance == typeof(Texture2D) || systemTypeInstance == typeof(Sprite)))
			{
				int w, h;
				AssetBundle.ImageSize(File.ReadAllBytes(image), out w, out h);
				Texture2D t = new Texture2D(w, h);
				t.name = name;
				if (systemTypeInstance == typeof(Texture2D)) return t;
				Sprite s = Sprite.Create(t, new Rect(0, 0, w, h), new Vector2(0.5f, 0.5f));
				s.name = name;
				return s;
			}
			return Placeholder(name, systemTypeInstance);
		}

		// A blank asset of the asked type; GameObject (or no particular type) gives a prefab placeholder.
		internal static Object Placeholder(string name, Type type)
		{
			if (type == null || type == typeof(Object) || type == typeof(GameObject))
				return GameObject.CreateAsset(name);
			if (typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = GameObject.CreateAsset(name);
				return go.GetComponent(type) ?? go.AddComponent(type);
			}
			if (type.IsAbstract || !typeof(Object).IsAssignableFrom(type)) return null;
			Object o;
			try { o = (Object)Object.NewInstanceOf(type); }
			catch (Exception) { return null; }
			o.name = name;
			return o;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			AsyncOperation op = new AsyncOperation();
			PlayerLoop.AtNextFrame(op.Complete);
			return op;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single = 0,
		Additive = 1
	}

	public struct Scene
	{
		internal string m_Name;

		public string name { get { return m_Name; } }
		public bool isLoaded { get { return m_Name != null && SceneManager.s_Loaded.Contains(m_Name); } }
	}

	// Scenes are not written down here: a named scene loads empty. Loading one singly destroys the
	// objects of the loaded scenes, except those kept with DontDestroyOnLoad.
	public class SceneManager
	{
		internal static string s_ActiveName = "Main";
		internal static readonly List<string> s_Loaded = new List<string> { "Main" };

		public static Scene GetActiveScene() { return new Scene { m_Name = s_ActiveName }; }

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			PlayerLoop.AtEndOfFrame(delegate { DoLoad(sceneName, mode); });
		}

		public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			AsyncOperation op = new AsyncOperation();
			Action tryLoad = null;
			tryLoad = delegate
			{
				if (!op.allowSceneActivation) { PlayerLoop.AtNextFrame(tryLoad); return; }
				DoLoad(sceneName, mode);
				op.Complete();
			};
			PlayerLoop.AtNextFrame(tryLoad);
			return op;
		}

		public static bool UnloadScene(string sceneName)
		{
			if (!s_Loaded.Contains(sceneName)) return false;
			DestroySceneObjects(sceneName);
			s_Loaded.Remove(sceneName);
			if (s_ActiveName == sceneName) s_ActiveName = s_Loaded.Count > 0 ? s_Loaded[0] : "Main";
			return true;
		}

		static void DoLoad(string sceneName, LoadSceneMode mode)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (string s in s_Loaded.ToArray()) DestroySceneObjects(s);
				s_Loaded.Clear();
				s_Loaded.Add(sceneName);
				s_ActiveName = sceneName;
			}
			else if (!s_Loaded.Contains(sceneName)) s_Loaded.Add(sceneName);
		}

		static void DestroySceneObjects(string sceneName)
		{
			foreach (GameObject go in GameObject.s_All.ToArray())
				if (!go.m_Destroyed && go.transform.parent == null && !go.m_DontDestroy && go.m_Scene == sceneName)
					go.DestroyNow();
		}

	}
}
