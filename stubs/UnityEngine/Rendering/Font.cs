// Stand-in for Unity's UnityEngine.Font and CharacterInfo (engine not available here): no glyphs
// are rasterised. A dynamic font (from the OS) has every character, and a requested character's
// info is deterministic: a square cell as wide as the requested size (the font size when 0).
// A non-dynamic font answers from its characterInfo table.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct CharacterInfo
	{
		public int index;
		public int size;
		public FontStyle style;
		int m_Advance;
		int m_MinX, m_MaxX, m_MinY, m_MaxY;

		public int advance { get { return m_Advance; } set { m_Advance = value; } }
		public int minX { get { return m_MinX; } set { m_MinX = value; } }
		public int maxX { get { return m_MaxX; } set { m_MaxX = value; } }
		public int minY { get { return m_MinY; } set { m_MinY = value; } }
		public int maxY { get { return m_MaxY; } set { m_MaxY = value; } }
	}

	public sealed class Font : Object
	{
		Material m_Material;
		string[] m_FontNames = new string[0];
		CharacterInfo[] m_CharacterInfo = new CharacterInfo[0];
		bool m_Dynamic;
		int m_FontSize = 16;
		// Characters asked for through RequestCharactersInTexture, keyed by char, size and style.
		HashSet<long> m_Requested = new HashSet<long>();

		public Font()
		{
		}

		public Font(string name)
		{
			this.name = name;
		}

		public Material material { get { return m_Material; } set { m_Material = value; } }

		public string[] fontNames
		{
			get { return (string[])m_FontNames.Clone(); }
			set { m_FontNames = value != null ? (string[])value.Clone() : new string[0]; }
		}

		public CharacterInfo[] characterInfo
		{
			get { return (CharacterInfo[])m_CharacterInfo.Clone(); }
			set { m_CharacterInfo = value != null ? (CharacterInfo[])value.Clone() : new CharacterInfo[0]; }
		}

		public bool dynamic { get { return m_Dynamic; } }
		public int fontSize { get { return m_FontSize; } }
		/// <summary>
		/// Both this line height and the ascent below are just the font size here; Unity takes both
		/// from the font's own metrics.
		/// </summary>
		public int lineHeight { get { return m_FontSize; } }
		public float ascent { get { return m_FontSize; } }

		/// <summary>The font families installed on this machine (file names under the usual font folders).</summary>
		public static string[] GetOSInstalledFontNames()
		{
			SortedSet<string> names = new SortedSet<string>(StringComparer.Ordinal);
			string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
			string[] roots = { "/usr/share/fonts", "/usr/local/share/fonts", Path.Combine(home ?? "", ".fonts"), Path.Combine(home ?? "", ".local/share/fonts"),
				Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };
			foreach (string root in roots)
			{
				if (string.IsNullOrEmpty(root) || !Directory.Exists(root))
					continue;
				try
				{
					foreach (string f in Directory.EnumerateFiles(root, "*", SearchOption.AllDirectories))
					{
						string ext = Path.GetExtension(f).ToLowerInvariant();
						if (ext == ".ttf" || ext == ".otf" || ext == ".ttc")
							names.Add(Path.GetFileNameWithoutExtension(f));
					}
				}
				catch (Exception)
				{
				}
			}
			return new List<string>(names).ToArray();
		}

		public static Font CreateDynamicFontFromOSFont(string fontname, int size)
		{
			return CreateDynamicFontFromOSFont(new string[] { fontname }, size);
		}

		public static Font CreateDynamicFontFromOSFont(string[] fontnames, int size)
		{
			Font f = new Font(fontnames != null && fontnames.Length > 0 ? fontnames[0] : "");
			f.m_FontNames = fontnames != null ? (string[])fontnames.Clone() : new string[0];
			f.m_Dynamic = true;
			if (size > 0)
				f.m_FontSize = size;
			return f;
		}

		/// <summary>Unity's bound: four vertices per character plus one quad.</summary>
		public static int GetMaxVertsForString(string str)
		{
			return (str != null ? str.Length : 0) * 4 + 4;
		}

		public bool HasCharacter(char c)
		{
			// A dynamic font claims every character in this stub, whereas Unity checks the font
			// data for a glyph.
			if (m_Dynamic)
				return true;
			foreach (CharacterInfo ci in m_CharacterInfo)
				if (ci.index == c)
					return true;
			return false;
		}

		static long Key(char ch, int size, FontStyle style)
		{
			return ((long)ch << 32) | ((long)(size & 0xFFFFFF) << 8) | (long)(int)style;
		}

		public void RequestCharactersInTexture(string characters)
		{
			RequestCharactersInTexture(characters, 0, FontStyle.Normal);
		}

		public void RequestCharactersInTexture(string characters, int size)
		{
			RequestCharactersInTexture(characters, size, FontStyle.Normal);
		}

		public void RequestCharactersInTexture(string characters, int size, FontStyle style)
		{
			if (!m_Dynamic || characters == null)
				return;
			if (size <= 0)
				size = m_FontSize;
			foreach (char c in characters)
				m_Requested.Add(Key(c, size, style));
		}

		public bool GetCharacterInfo(char ch, out CharacterInfo info)
		{
			return GetCharacterInfo(ch, out info, 0, FontStyle.Normal);
		}

		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size)
		{
			return GetCharacterInfo(ch, out info, size, FontStyle.Normal);
		}

		/// <summary>A dynamic font answers for characters requested at that size and style; others from the table.</summary>
		public bool GetCharacterInfo(char ch, out CharacterInfo info, int size, FontStyle style)
		{
			info = new CharacterInfo();
			if (m_Dynamic)
			{
				if (size <= 0)
					size = m_FontSize;
				if (!m_Requested.Contains(Key(ch, size, style)))
					return false;
				info.index = ch;
				info.size = size;
				info.style = style;
				// Unity fills these from the rasterised glyph. Here a request at size 0 becomes
				// the font size, so with the default 16 the advance is 16 and the box runs from 0
				// to 16 on both axes.
				info.advance = size;
				info.minX = 0;
				info.maxX = size;
				info.minY = 0;
				info.maxY = size;
				return true;
			}
			foreach (CharacterInfo ci in m_CharacterInfo)
			{
				if (ci.index == ch)
				{
					info = ci;
					return true;
				}
			}
			return false;
		}
	}
}
