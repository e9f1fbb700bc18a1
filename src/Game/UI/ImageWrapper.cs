using System;
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
	/// <summary>
	/// Image that names its sprite and material by key, resolved through the static GetSprite /
	/// GetMaterial lookups the game installs (from Lua).
	/// </summary>
	public class ImageWrapper : Image
	{
		public static Func<string, Sprite> GetSprite;
		public static Func<string, Material> GetMaterial;

		[SerializeField]
		private string _spriteKey;
		[SerializeField]
		private string _materialKey;

		/// <summary>
		/// Setting it loads that sprite.
		/// </summary>
		public string spriteKey
		{
			get { return _spriteKey; }
			set
			{
				_spriteKey = value;
				ApplySprite();
			}
		}

		/// <summary>
		/// Setting it loads that material.
		/// </summary>
		public string materialKey
		{
			get { return _materialKey; }
			set
			{
				_materialKey = value;
				ApplyMaterial();
			}
		}

		protected override void Awake()
		{
			base.Awake();
			ApplySprite();
			ApplyMaterial();
		}

		/// <summary>
		/// Left unchanged without a key, a lookup, or a sprite for the key.
		/// </summary>
		private void ApplySprite()
		{
			if (GetSprite == null || string.IsNullOrEmpty(_spriteKey))
				return;

			Sprite found = GetSprite(_spriteKey);
			if (found != null)
				sprite = found;
		}

		private void ApplyMaterial()
		{
			if (GetMaterial == null || string.IsNullOrEmpty(_materialKey))
				return;

			Material found = GetMaterial(_materialKey);
			if (found != null)
				material = found;
		}
	}
}
