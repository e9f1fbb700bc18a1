using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
	/// <summary>
	/// Text that names its font by key and its text by language id, resolved through the static
	/// GetFont / GetLanguage lookups the game installs (from Lua).
	/// </summary>
	public class TextWrapper : Text, ISerializationCallbackReceiver
	{
		public static Func<string, Font> GetFont;
		public static Func<int, string> GetLanguage;

		[SerializeField]
		private int _langId;
		[SerializeField]
		private string _fontKey;

		/// <summary>
		/// Id of the text in the language table; 0 means the text is set directly. Setting it
		/// shows that text.
		/// </summary>
		public int langId
		{
			get { return _langId; }
			set
			{
				_langId = value;
				ApplyLanguage();
			}
		}

		/// <summary>
		/// Setting it loads that font.
		/// </summary>
		public string fontKey
		{
			get { return _fontKey; }
			set
			{
				_fontKey = value;
				ApplyFont();
			}
		}

		protected override void Awake()
		{
			base.Awake();
			ApplyFont();
			ApplyLanguage();
		}

		/// <summary>
		/// Keeps the key of the font in use, so the font can be found again by key.
		/// </summary>
		public void OnBeforeSerialize()
		{
			if (string.IsNullOrEmpty(_fontKey) && font != null)
			{
				_fontKey = font.name;
			}
		}

		/// <summary>
		/// Resolves the font and text from their keys.
		/// </summary>
		public void OnAfterDeserialize()
		{
			ApplyFont();
			ApplyLanguage();
		}

		/// <summary>
		/// Left unchanged without a key, a lookup, or a font for the key.
		/// </summary>
		private void ApplyFont()
		{
			if (GetFont == null || string.IsNullOrEmpty(_fontKey))
				return;

			Font found = GetFont(_fontKey);
			if (found != null)
				font = found;
		}

		private void ApplyLanguage()
		{
			if (GetLanguage == null || _langId <= 0)
				return;

			string found = GetLanguage(_langId);
			if (found != null)
				text = found;
		}
	}
}
