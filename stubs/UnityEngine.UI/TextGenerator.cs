// Stand-in for Unity's UnityEngine.TextGenerator, TextGenerationSettings, UICharInfo and UILineInfo
// (engine not available here): a plain deterministic monospace layout instead of font glyphs.
// - Each character advances size*0.5 pixels (wide characters: CJK, Hangul, full-width forms: size), where
//   size = fontSize*scaleFactor (or the <size=N> in force, times scaleFactor).
// - A line is size*lineSpacing high (the largest size on the line); glyph quads are size high and sit on
//   the line's baseline (line top - largest size).
// - Rich-text tags (<b>,<i>,<color=..>,<size=..>,<material=..>,<quad ..>, closing forms) take no width, as
//   Unity 5 lays them out, but still get a character and a collapsed quad; a <quad size=S width=W> tag
//   puts a S*W by S quad on its last character ('>').
// - With HorizontalWrapMode.Wrap lines break at the width: after the last space, around wide characters,
//   or before the character that does not fit. VerticalWrapMode.Truncate drops the lines below the height.
// - Output is in pixels relative to the pivot (as Unity's); 4 vertices per character (top-left, top-right,
//   bottom-right, bottom-left), characters has one more entry (the cursor after the text).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct TextGenerationSettings
	{
		public Font font;
		public Color color;
		public int fontSize;
		public float lineSpacing;
		public bool richText;
		public float scaleFactor;
		public FontStyle fontStyle;
		public TextAnchor textAnchor;
		public bool resizeTextForBestFit;
		public int resizeTextMinSize;
		public int resizeTextMaxSize;
		public VerticalWrapMode verticalOverflow;
		public HorizontalWrapMode horizontalOverflow;
		public Vector2 generationExtents;
		public Vector2 pivot;
		public bool generateOutOfBounds;
	}

	public struct UICharInfo
	{
		public Vector2 cursorPos;
		public float charWidth;
	}

	public struct UILineInfo
	{
		public int startCharIdx;
		public int height;
		public float topY;
	}

	/// <summary>
	/// Unity's TextGenerator lays text out through the engine with the font's own glyph metrics.
	/// This stub reads no glyph data and ignores settings.fontStyle, so bold and italic change no
	/// width. It also ignores settings.generateOutOfBounds, and uses settings.font only as the
	/// fallback for a fontSize of zero or less.
	/// </summary>
	public sealed class TextGenerator
	{
		private readonly List<UIVertex> m_Verts = new List<UIVertex>();
		private readonly List<UICharInfo> m_Characters = new List<UICharInfo>();
		private readonly List<UILineInfo> m_Lines = new List<UILineInfo>();
		private Rect m_Extents;

		public TextGenerator() { }

		public IList<UIVertex> verts { get { return m_Verts; } }
		public IList<UICharInfo> characters { get { return m_Characters; } }
		public IList<UILineInfo> lines { get { return m_Lines; } }
		public Rect rectExtents { get { return m_Extents; } }
		public int vertexCount { get { return m_Verts.Count; } }
		public int characterCount { get { return m_Characters.Count; } }
		public int lineCount { get { return m_Lines.Count; } }

		public void Invalidate()
		{
			m_Verts.Clear();
			m_Characters.Clear();
			m_Lines.Clear();
			m_Extents = new Rect();
		}

		public float GetPreferredWidth(string str, TextGenerationSettings settings)
		{
			settings.horizontalOverflow = HorizontalWrapMode.Overflow;
			settings.verticalOverflow = VerticalWrapMode.Overflow;
			Populate(str, settings);
			return rectExtents.width;
		}

		public float GetPreferredHeight(string str, TextGenerationSettings settings)
		{
			settings.verticalOverflow = VerticalWrapMode.Overflow;
			Populate(str, settings);
			return rectExtents.height;
		}

		/// <summary>
		/// Unity's Populate returns its last result without laying the text out again when the text
		/// and settings match the previous call, and returns false when generation reports an
		/// error. This stub lays the text out on every call and always returns true.
		/// </summary>
		public bool Populate(string str, TextGenerationSettings settings)
		{
			Invalidate();
			if (str == null) str = string.Empty;
			float scale = settings.scaleFactor > 0f ? settings.scaleFactor : 1f;
			int baseSize = settings.fontSize > 0 ? settings.fontSize : (settings.font != null && settings.font.fontSize > 0 ? settings.font.fontSize : 14);
			if (settings.resizeTextForBestFit)
			{
				int max = Math.Max(settings.resizeTextMaxSize, 1);
				int min = Math.Max(Math.Min(settings.resizeTextMinSize, max), 1);
				int chosen = min;
				for (int size = max; size >= min; size--)
				{
					Layout l = DoLayout(str, settings, size, scale);
					if (l.Fits)
					{
						chosen = size;
						break;
					}
				}
				baseSize = chosen;
			}
			Emit(DoLayout(str, settings, baseSize, scale), settings);
			return true;
		}

		// ---- layout ----

		private sealed class Layout
		{
			public string text;
			public int n;
			public bool[] isTag;
			public bool[] isQuad;
			public float[] advance;
			public float[] size;        // glyph height (px) per character
			public float[] quadHeight;
			public Color32[] color;
			public List<int> lineStarts = new List<int>();
			public float[] lineHeight;
			public float[] lineMaxSize;
			public float[] lineWidth;
			public float width, height; // generation rect in px
			public float lineSpacing;
			public bool wrap, truncate;
			public bool Fits;
		}

		private static bool IsWide(char c)
		{
			return (c >= 0x1100 && c <= 0x115F) || (c >= 0x2E80 && c <= 0xA4CF) || (c >= 0xAC00 && c <= 0xD7A3)
				|| (c >= 0xF900 && c <= 0xFAFF) || (c >= 0xFE30 && c <= 0xFE4F) || (c >= 0xFF00 && c <= 0xFF60)
				|| (c >= 0xFFE0 && c <= 0xFFE6);
		}

		private static Layout DoLayout(string text, TextGenerationSettings settings, int baseSize, float scale)
		{
			Layout l = new Layout();
			int n = text.Length;
			l.text = text;
			l.n = n;
			l.isTag = new bool[n];
			l.isQuad = new bool[n];
			l.advance = new float[n];
			l.size = new float[n];
			l.quadHeight = new float[n];
			l.color = new Color32[n];
			l.width = settings.generationExtents.x * scale;
			l.height = settings.generationExtents.y * scale;
			l.lineSpacing = settings.lineSpacing;
			l.wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap;
			l.truncate = settings.verticalOverflow == VerticalWrapMode.Truncate;

			float basePx = baseSize * scale;
			List<float> sizeStack = new List<float>();
			List<Color32> colorStack = new List<Color32>();
			Color32 baseColor = settings.color;

			int i = 0;
			while (i < n)
			{
				float curSize = sizeStack.Count > 0 ? sizeStack[sizeStack.Count - 1] : basePx;
				Color32 curColor = colorStack.Count > 0 ? colorStack[colorStack.Count - 1] : baseColor;
				int tagLen = 0;
				if (settings.richText && text[i] == '<')
					tagLen = ParseTag(text, i, scale, sizeStack, colorStack);
				if (tagLen > 0)
				{
					float quadH2, quadW2;
					bool quad = IsQuadTag(text, i, tagLen, scale, curSize, out quadH2, out quadW2);
					for (int k = i; k < i + tagLen; k++)
					{
						l.isTag[k] = true;
						l.size[k] = curSize;
						l.color[k] = curColor;
					}
					if (quad)
					{
						int last = i + tagLen - 1;
						l.isQuad[last] = true;
						l.advance[last] = quadW2;
						l.quadHeight[last] = quadH2;
					}
					i += tagLen;
					continue;
				}
				char c = text[i];
				l.size[i] = curSize;
				l.color[i] = curColor;
				if (c == '\n' || c == '\r')
					l.advance[i] = 0f;
				else if (char.IsSurrogate(c))
					l.advance[i] = curSize * 0.5f;
				else
					l.advance[i] = IsWide(c) ? curSize : curSize * 0.5f;
				i++;
			}

			// line breaking
			l.lineStarts.Add(0);
			float x = 0f;
			int lineStart = 0;
			int lastBreak = -1;
			for (i = 0; i < n; i++)
			{
				char c = text[i];
				if (!l.isTag[i] && c == '\n')
				{
					lineStart = i + 1;
					l.lineStarts.Add(lineStart);
					x = 0f;
					lastBreak = -1;
					continue;
				}
				float a = l.advance[i];
				bool wide = !l.isTag[i] && IsWide(c);
				if (wide && i > lineStart) lastBreak = i;
				if (l.wrap && a > 0f && c != ' ' && x > 0f && x + a > l.width + 0.001f)
				{
					int newStart = (lastBreak > lineStart && lastBreak <= i) ? lastBreak : i;
					lineStart = newStart;
					l.lineStarts.Add(lineStart);
					lastBreak = -1;
					x = 0f;
					for (int k = newStart; k < i; k++) x += l.advance[k];
				}
				x += a;
				if (!l.isTag[i] && (c == ' ' || wide)) lastBreak = i + 1;
			}

			int lc = l.lineStarts.Count;
			l.lineHeight = new float[lc];
			l.lineMaxSize = new float[lc];
			l.lineWidth = new float[lc];
			float total = 0f, maxWidth = 0f;
			for (int li = 0; li < lc; li++)
			{
				int s = l.lineStarts[li];
				int e = li + 1 < lc ? l.lineStarts[li + 1] : n;
				float maxSize = 0f, w = 0f;
				bool any = false;
				for (int k = s; k < e; k++)
				{
					if (l.isQuad[k]) { maxSize = Math.Max(maxSize, l.quadHeight[k]); any = true; }
					else if (!l.isTag[k] && text[k] != '\n' && text[k] != '\r') { maxSize = Math.Max(maxSize, l.size[k]); any = true; }
					w += l.advance[k];
				}
				if (!any) maxSize = s < n ? l.size[Math.Min(s, n - 1)] : (n > 0 ? l.size[n - 1] : basePx);
				l.lineMaxSize[li] = maxSize;
				l.lineHeight[li] = maxSize * l.lineSpacing;
				l.lineWidth[li] = w;
				total += l.lineHeight[li];
				maxWidth = Math.Max(maxWidth, w);
			}
			l.Fits = total <= l.height + 0.001f && (l.wrap || maxWidth <= l.width + 0.001f);
			return l;
		}

		private static bool IsQuadTag(string text, int start, int len, float scale, float curSize, out float h, out float w)
		{
			h = 0f; w = 0f;
			string tag = text.Substring(start + 1, len - 2).Trim();
			if (!tag.StartsWith("quad", StringComparison.Ordinal)) return false;
			float size = curSize, ratio = 1f;
			foreach (KeyValuePair<string, string> kv in Attributes(tag.Substring(4)))
			{
				float f;
				if (kv.Key == "size" && TryFloat(kv.Value, out f)) size = f * scale;
				else if (kv.Key == "width" && TryFloat(kv.Value, out f)) ratio = f;
			}
			h = size;
			w = size * ratio;
			return true;
		}

		private static bool TryFloat(string s, out float f)
		{
			return float.TryParse(s.Trim('"', '\'', '%'), NumberStyles.Float, CultureInfo.InvariantCulture, out f);
		}

		private static List<KeyValuePair<string, string>> Attributes(string s)
		{
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
			foreach (string part in s.Split(new[] { ' ', '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int eq = part.IndexOf('=');
				if (eq > 0) list.Add(new KeyValuePair<string, string>(part.Substring(0, eq), part.Substring(eq + 1)));
			}
			return list;
		}

		// Returns the tag length (0 when text[start..] is not a tag Unity 5 recognises) and applies its effect.
		private static int ParseTag(string text, int start, float scale, List<float> sizeStack, List<Color32> colorStack)
		{
			int end = text.IndexOf('>', start + 1);
			if (end < 0) return 0;
			int nl = text.IndexOf('\n', start + 1, end - start - 1);
			if (nl >= 0) return 0;
			string inner = text.Substring(start + 1, end - start - 1);
			int len = end - start + 1;
			switch (inner)
			{
				case "b": case "/b": case "i": case "/i": case "/material":
					return len;
				case "/size":
					if (sizeStack.Count > 0) sizeStack.RemoveAt(sizeStack.Count - 1);
					return len;
				case "/color":
					if (colorStack.Count > 0) colorStack.RemoveAt(colorStack.Count - 1);
					return len;
			}
			if (inner.StartsWith("size=", StringComparison.Ordinal))
			{
				float f;
				if (!TryFloat(inner.Substring(5), out f)) return 0;
				sizeStack.Add(f * scale);
				return len;
			}
			if (inner.StartsWith("color=", StringComparison.Ordinal))
			{
				Color32 c;
				if (!TryColor(inner.Substring(6).Trim('"', '\''), out c)) return 0;
				colorStack.Add(c);
				return len;
			}
			if (inner.StartsWith("material=", StringComparison.Ordinal))
				return len;
			if (inner.StartsWith("quad", StringComparison.Ordinal) && (inner.Length == 4 || inner[4] == ' ' || inner[4] == '/'))
				return len;
			return 0;
		}

		private static bool TryColor(string s, out Color32 c)
		{
			c = new Color32(255, 255, 255, 255);
			if (s.StartsWith("#", StringComparison.Ordinal))
			{
				string h = s.Substring(1);
				uint v;
				if ((h.Length != 6 && h.Length != 8) || !uint.TryParse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
					return false;
				if (h.Length == 6) v = (v << 8) | 0xFF;
				c = new Color32((byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v);
				return true;
			}
			switch (s.ToLowerInvariant())
			{
				case "aqua": case "cyan": c = new Color32(0, 255, 255, 255); return true;
				case "black": c = new Color32(0, 0, 0, 255); return true;
				case "blue": c = new Color32(0, 0, 255, 255); return true;
				case "brown": c = new Color32(165, 42, 42, 255); return true;
				case "darkblue": c = new Color32(0, 0, 160, 255); return true;
				case "fuchsia": case "magenta": c = new Color32(255, 0, 255, 255); return true;
				case "green": c = new Color32(0, 128, 0, 255); return true;
				case "grey": c = new Color32(128, 128, 128, 255); return true;
				case "lightblue": c = new Color32(173, 216, 230, 255); return true;
				case "lime": c = new Color32(0, 255, 0, 255); return true;
				case "maroon": c = new Color32(128, 0, 0, 255); return true;
				case "navy": c = new Color32(0, 0, 128, 255); return true;
				case "olive": c = new Color32(128, 128, 0, 255); return true;
				case "orange": c = new Color32(255, 165, 0, 255); return true;
				case "purple": c = new Color32(128, 0, 128, 255); return true;
				case "red": c = new Color32(255, 0, 0, 255); return true;
				case "silver": c = new Color32(192, 192, 192, 255); return true;
				case "teal": c = new Color32(0, 128, 128, 255); return true;
				case "white": c = new Color32(255, 255, 255, 255); return true;
				case "yellow": c = new Color32(255, 255, 0, 255); return true;
			}
			return false;
		}

		// ---- output ----

		private void Emit(Layout l, TextGenerationSettings settings)
		{
			string text = l.text;
			int n = l.n;
			int lc = l.lineStarts.Count;
			float left = -settings.pivot.x * l.width;
			float top = (1f - settings.pivot.y) * l.height;

			int visibleLines = lc;
			if (l.truncate)
			{
				float acc = 0f;
				visibleLines = 0;
				for (int li = 0; li < lc; li++)
				{
					acc += l.lineHeight[li];
					if (acc > l.height + 0.001f) break;
					visibleLines++;
				}
			}
			float textHeight = 0f;
			for (int li = 0; li < visibleLines; li++) textHeight += l.lineHeight[li];

			float y = top;
			TextAnchor a = settings.textAnchor;
			int v = (int)a / 3;      // 0 upper, 1 middle, 2 lower
			int h = (int)a % 3;      // 0 left, 1 center, 2 right
			if (v == 1) y = top - (l.height - textHeight) * 0.5f;
			else if (v == 2) y = top - (l.height - textHeight);

			float minX = float.MaxValue, maxX = float.MinValue;
			float lineTop = y;
			float cursorX = left;
			for (int li = 0; li < lc; li++)
			{
				int s = l.lineStarts[li];
				int e = li + 1 < lc ? l.lineStarts[li + 1] : n;
				float w = l.lineWidth[li];
				float x = left;
				if (h == 1) x = left + (l.width - w) * 0.5f;
				else if (h == 2) x = left + l.width - w;
				bool visible = li < visibleLines;
				if (visible)
				{
					m_Lines.Add(new UILineInfo { startCharIdx = s, height = Mathf.RoundToInt(l.lineHeight[li]), topY = lineTop });
					minX = Math.Min(minX, x);
					maxX = Math.Max(maxX, x + w);
				}
				float baseline = lineTop - l.lineMaxSize[li];
				for (int k = s; k < e; k++)
				{
					float adv = l.advance[k];
					m_Characters.Add(new UICharInfo { cursorPos = new Vector2(x, lineTop), charWidth = adv });
					if (visible)
					{
						bool empty = (l.isTag[k] && !l.isQuad[k]) || text[k] == '\n' || text[k] == '\r';
						float glyphH = l.isQuad[k] ? l.quadHeight[k] : l.size[k];
						if (empty)
							AddQuad(x, baseline, x, baseline, l.color[k], false);
						else
							AddQuad(x, baseline + glyphH, x + adv, baseline, l.color[k], true);
					}
					x += adv;
				}
				cursorX = x;
				if (li < visibleLines) lineTop -= l.lineHeight[li];
			}
			// the cursor after the last character
			float endTop = m_Lines.Count > 0 ? m_Lines[m_Lines.Count - 1].topY : y;
			m_Characters.Add(new UICharInfo { cursorPos = new Vector2(cursorX, endTop), charWidth = 0f });

			if (m_Lines.Count == 0)
				m_Extents = new Rect(left, y, 0f, 0f);
			else
			{
				if (n == 0) { minX = left; maxX = left; }
				m_Extents = new Rect(minX, y - textHeight, maxX - minX, textHeight);
			}
		}

		private void AddQuad(float x0, float y0, float x1, float y1, Color32 color, bool uv)
		{
			UIVertex vert = UIVertex.simpleVert;
			vert.color = color;
			vert.position = new Vector3(x0, y0, 0f); vert.uv0 = uv ? new Vector2(0f, 1f) : Vector2.zero; m_Verts.Add(vert);
			vert.position = new Vector3(x1, y0, 0f); vert.uv0 = uv ? new Vector2(1f, 1f) : Vector2.zero; m_Verts.Add(vert);
			vert.position = new Vector3(x1, y1, 0f); vert.uv0 = uv ? new Vector2(1f, 0f) : Vector2.zero; m_Verts.Add(vert);
			vert.position = new Vector3(x0, y1, 0f); vert.uv0 = uv ? new Vector2(0f, 0f) : Vector2.zero; m_Verts.Add(vert);
		}
	}
}
