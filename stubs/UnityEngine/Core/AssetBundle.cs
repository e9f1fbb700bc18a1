// Stand-in for Unity's UnityEngine.AssetBundle, AssetBundleManifest, AssetBundleRequest
// and Hash128 (engine not available here).
//
// Asset bundle format of this stand-in (the plainest one):
// - A bundle file (any name, e.g. ui/login.assetbundle) is a zip archive whose entries are its assets;
//   the entry name (with its folders, e.g. "assets/ui/login.prefab") is the asset name.
// - Entries ending in .txt, .bytes or .json load as TextAsset; .png/.jpg load as a blank Texture2D of
//   the image's size (read from the PNG/JPEG header; 2x2 when it can't be read); any other entry loads
//   as a GameObject placeholder named after the asset (or, when a type with a parameterless constructor
//   is asked, a blank instance of that type).
// - Assets are found by their full entry name or by their file name with or without extension,
//   case-insensitively, as Unity does.
// - The manifest bundle (the one named after the output folder) holds an entry "AssetBundleManifest":
//   text with one line per bundle, "<bundle name>: <dep1>,<dep2>,..." (nothing after the colon when the
//   bundle has no dependencies). Its Hash128 for a bundle is derived from the bundle name.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public struct Hash128
	{
		uint m_u32_0, m_u32_1, m_u32_2, m_u32_3;

		public Hash128(uint u32_0, uint u32_1, uint u32_2, uint u32_3)
		{
			m_u32_0 = u32_0; m_u32_1 = u32_1; m_u32_2 = u32_2; m_u32_3 = u32_3;
		}

		public override string ToString()
		{
			return m_u32_0.ToString("x8") + m_u32_1.ToString("x8") + m_u32_2.ToString("x8") + m_u32_3.ToString("x8");
		}

		internal static Hash128 Of(string s)
		{
			uint[] h = { 2166136261u, 16777619u, 0x9E3779B9u, 0x85EBCA6Bu };
			foreach (char c in s ?? "")
				for (int i = 0; i < 4; i++) h[i] = (h[i] ^ c) * 16777619u + (uint)i;
			return new Hash128(h[0], h[1], h[2], h[3]);
		}
	}

	public class AssetBundleRequest : AsyncOperation
	{
		internal Object m_Asset;

		public Object asset { get { return m_Asset; } }
	}

	public class AssetBundleManifest : Object
	{
		// Bundle name -> its direct dependencies, in file order.
		readonly List<string> m_Bundles = new List<string>();
		readonly Dictionary<string, string[]> m_Deps = new Dictionary<string, string[]>();

		public AssetBundleManifest() { }

		internal static AssetBundleManifest Parse(string text)
		{
			AssetBundleManifest m = new AssetBundleManifest();
			m.name = "AssetBundleManifest";
			foreach (string raw in text.Split('\n'))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#")) continue;
				int colon = line.IndexOf(':');
				string bundle = (colon < 0 ? line : line.Substring(0, colon)).Trim();
				List<string> deps = new List<string>();
				if (colon >= 0)
					foreach (string d in line.Substring(colon + 1).Split(','))
						if (d.Trim().Length > 0) deps.Add(d.Trim());
				if (!m.m_Deps.ContainsKey(bundle)) m.m_Bundles.Add(bundle);
				m.m_Deps[bundle] = deps.ToArray();
			}
			return m;
		}

		// Bundles named "<name>.<variant>" where a variant is declared; this format has none.
		public string[] GetAllAssetBundlesWithVariant() { return new string[0]; }

		public string[] GetDirectDependencies(string assetBundleName)
		{
			string[] d;
			return m_Deps.TryGetValue(assetBundleName, out d) ? (string[])d.Clone() : new string[0];
		}

		public string[] GetAllDependencies(string assetBundleName)
		{
			List<string> result = new List<string>();
			Stack<string> todo = new Stack<string>();
			todo.Push(assetBundleName);
			while (todo.Count > 0)
			{
				foreach (string d in GetDirectDependencies(todo.Pop()))
				{
					if (d == assetBundleName || result.Contains(d)) continue;
					result.Add(d);
					todo.Push(d);
				}
			}
			return result.ToArray();
		}

		public Hash128 GetAssetBundleHash(string assetBundleName)
		{
			return m_Deps.ContainsKey(assetBundleName) ? Hash128.Of(assetBundleName) : new Hash128();
		}
	}

	public sealed class AssetBundle : Object
	{
		static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();

		readonly Dictionary<string, byte[]> m_Entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		readonly List<string> m_Names = new List<string>();
		readonly Dictionary<string, Object> m_Cache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		bool m_Unloaded;

		AssetBundle() { }

		// Reads a bundle (a zip); null (and an error logged) when it isn't one.
		internal static AssetBundle FromBytes(string name, byte[] data)
		{
			AssetBundle b = new AssetBundle();
			b.name = name ?? "";
			try
			{
				using (ZipArchive zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
				{
					foreach (ZipArchiveEntry e in zip.Entries)
					{
						if (e.FullName.EndsWith("/")) continue;
						using (Stream s = e.Open())
						{
							MemoryStream ms = new MemoryStream();
							s.CopyTo(ms);
							string n = e.FullName.Replace('\\', '/');
							if (!b.m_Entries.ContainsKey(n)) b.m_Names.Add(n);
							b.m_Entries[n] = ms.ToArray();
						}
					}
				}
			}
			catch (Exception)
			{
				Debug.LogError("The AssetBundle '" + name + "' can't be loaded because it is not a valid asset bundle.");
				return null;
			}
			s_Loaded.Add(b);
			return b;
		}

		public string[] GetAllAssetNames() { return m_Names.ToArray(); }

		public bool Contains(string name) { return FindEntry(name) != null; }

		string FindEntry(string name)
		{
			if (name == null || m_Unloaded) return null;
			name = name.Replace('\\', '/');
			if (m_Entries.ContainsKey(name)) return LookupExact(name);
			foreach (string n in m_Names)
			{
				string file = Path.GetFileName(n);
				if (string.Equals(file, name, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(Path.GetFileNameWithoutExtension(n), name, StringComparison.OrdinalIgnoreCase)
					|| string.Equals(StripExtension(n), name, StringComparison.OrdinalIgnoreCase))
					return n;
			}
			return null;
		}

		string LookupExact(string name)
		{
			foreach (string n in m_Names)
				if (string.Equals(n, name, StringComparison.OrdinalIgnoreCase)) return n;
			return name;
		}

		static string StripExtension(string n)
		{
			int dot = n.LastIndexOf('.');
			return dot > n.LastIndexOf('/') && dot >= 0 ? n.Substring(0, dot) : n;
		}

		public T LoadAsset<T>(string name) where T : Object { return LoadAsset(name, typeof(T)) as T; }

		public Object LoadAsset(string name, Type type)
		{
			string entry = FindEntry(name);
			if (entry == null) return null;
			return MakeAsset(entry, type ?? typeof(Object));
		}

		Object MakeAsset(string entry, Type type)
		{
			string key = entry + "|" + type.FullName;
			Object cached;
			if (m_Cache.TryGetValue(key, out cached) && cached != null) return cached;
			byte[] data = m_Entries[entry];
			string ext = Path.GetExtension(entry).ToLowerInvariant();
			string assetName = Path.GetFileNameWithoutExtension(entry);
			Object asset = null;
			if (ext == ".txt" || ext == ".bytes" || ext == ".json")
			{
				if (type.IsAssignableFrom(typeof(TextAsset))) asset = new TextAsset(assetName, data);
			}
			else if ((ext == ".png" || ext == ".jpg" || ext == ".jpeg") && type.IsAssignableFrom(typeof(Texture2D)))
			{
				int w, h;
				ImageSize(data, out w, out h);
				Texture2D t = new Texture2D(w, h);
				t.name = assetName;
				asset = t;
			}
			else if (entry == "AssetBundleManifest" && type.IsAssignableFrom(typeof(AssetBundleManifest)))
				asset = AssetBundleManifest.Parse(Encoding.UTF8.GetString(data));
			else asset = Resources.Placeholder(assetName, type);
			if (asset != null && !type.IsInstanceOfType(asset)) asset = null;
			if (asset != null) m_Cache[key] = asset;
			return asset;
		}

		// Width and height from a PNG or JPEG header; 2x2 when it can't be read.
		internal static void ImageSize(byte[] d, out int w, out int h)
		{
			w = 2; h = 2;
			try
			{
				if (d.Length > 24 && d[0] == 0x89 && d[1] == 'P' && d[2] == 'N' && d[3] == 'G')
				{
					w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
					h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
					return;
				}
				if (d.Length > 4 && d[0] == 0xFF && d[1] == 0xD8)
				{
					int i = 2;
					while (i + 9 < d.Length)
					{
						if (d[i] != 0xFF) { i++; continue; }
						byte marker = d[i + 1];
						int len = (d[i + 2] << 8) | d[i + 3];
						if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
						{
							h = (d[i + 5] << 8) | d[i + 6];
							w = (d[i + 7] << 8) | d[i + 8];
							return;
						}
						i += 2 + len;
					}
				}
			}
			catch (Exception) { }
			if (w <= 0 || h <= 0) { w = 2; h = 2; }
		}

		public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }

		public AssetBundleRequest LoadAssetAsync(string name, Type type)
		{
			AssetBundleRequest r = new AssetBundleRequest();
			r.m_Asset = LoadAsset(name, type);
			PlayerLoop.AtNextFrame(r.Complete);
			return r;
		}

		public T[] LoadAllAssets<T>() where T : Object
		{
			List<T> list = new List<T>();
			foreach (Object o in LoadAllAssets(typeof(T))) list.Add((T)o);
			return list.ToArray();
		}

		public Object[] LoadAllAssets(Type type)
		{
			List<Object> list = new List<Object>();
			if (m_Unloaded) return list.ToArray();
			foreach (string n in m_Names)
			{
				Object o = MakeAsset(n, type);
				if (o != null) list.Add(o);
			}
			return list.ToArray();
		}

		// Unload(true) also destroys the assets loaded from the bundle.
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (m_Unloaded) return;
			m_Unloaded = true;
			if (unloadAllLoadedObjects)
				foreach (Object o in m_Cache.Values) DestroyImmediate(o, true);
			m_Cache.Clear();
			s_Loaded.Remove(this);
		}
	}
}
