using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

namespace CustomUIComponents
{
	/// <summary>
	/// Shows a text as one pooled label per character, cloned from a template label, laid left to
	/// right with gap between them. Clones are kept per character (Cache) and reused.
	/// </summary>
	public class LabelPool : MonoBehaviour
	{
		/// <summary>
		/// Characters given one clone each when the template is set.
		/// </summary>
		public string default_chars_str = string.Empty;
		public float gap;

		private GameObject _tmpl_go;
		private string _text = string.Empty;
		private readonly Dictionary<char, Cache> _caches = new Dictionary<char, Cache>();
		private readonly List<CacheLabel> _shown = new List<CacheLabel>();

		/// <summary>
		/// Setting it lays the characters out at once; a character not registered yet is
		/// registered with one clone.
		/// </summary>
		public string text
		{
			get { return _text; }
			set
			{
				_text = value ?? string.Empty;
				Layout();
			}
		}

		/// <summary>
		/// The template is hidden; clones are made under this object.
		/// </summary>
		public void set_tmpl_go(GameObject go)
		{
			_tmpl_go = go;
			if (_tmpl_go == null)
				return;

			_tmpl_go.SetActive(false);
			for (int i = 0; i < default_chars_str.Length; i++)
			{
				regist(default_chars_str[i], 1);
			}
		}

		/// <summary>
		/// Makes sure at least count clones showing c exist. Example: regist('7', 3) then
		/// regist('7', 2) leaves 3.
		/// </summary>
		public void regist(char c, int count)
		{
			if (_tmpl_go == null)
			{
				Debug.LogError("LabelPool: set_tmpl_go first");
				return;
			}

			Cache cache;
			if (!_caches.TryGetValue(c, out cache))
			{
				cache = new Cache();
				cache.text = c;
				cache.caches = new Queue();
			}
			while (cache.cache_count < count)
			{
				CacheLabel label = CreateLabel(c, ref cache);
				cache.caches.Enqueue(label);
				cache.cache_count++;
			}
			_caches[c] = cache;
		}

		/// <summary>
		/// A hidden clone of the template showing c. The first clone of a character measures its
		/// size (the text's preferred size), which later clones and the layout use.
		/// </summary>
		private CacheLabel CreateLabel(char c, ref Cache cache)
		{
			GameObject go = (GameObject)Instantiate(_tmpl_go);
			go.name = _tmpl_go.name + "_" + c;
			go.transform.SetParent(transform, false);
			go.SetActive(false);

			CacheLabel label = new CacheLabel();
			label.label = go;
			label.rt = go.GetComponent<RectTransform>();
			label.text = c;

			Text uiText = go.GetComponent<Text>();
			if (uiText != null)
			{
				uiText.text = c.ToString();
			}
			if (cache.cache_count == 0)
			{
				cache.rt_size = uiText != null ? new Vector2(uiText.preferredWidth, uiText.preferredHeight) : label.rt.sizeDelta;
			}
			label.rt.sizeDelta = cache.rt_size;
			return label;
		}

		/// <summary>
		/// Returns the shown labels to their caches, then shows one per character from x = 0,
		/// each starting its width plus gap after the previous one.
		/// </summary>
		private void Layout()
		{
			for (int i = 0; i < _shown.Count; i++)
			{
				_shown[i].label.SetActive(false);
				_caches[_shown[i].text].caches.Enqueue(_shown[i]);
			}
			_shown.Clear();

			float x = 0f;
			for (int i = 0; i < _text.Length; i++)
			{
				char c = _text[i];
				if (!_caches.ContainsKey(c))
				{
					regist(c, 1);
					if (!_caches.ContainsKey(c))
						return;
				}

				Cache cache = _caches[c];
				if (cache.caches.Count == 0)
				{
					// All clones of c are in use: the pool grows by one.
					cache.caches.Enqueue(CreateLabel(c, ref cache));
					cache.cache_count++;
					_caches[c] = cache;
				}

				CacheLabel label = (CacheLabel)cache.caches.Dequeue();
				label.rt.anchoredPosition = new Vector2(x, 0f);
				label.label.SetActive(true);
				_shown.Add(label);
				x += cache.rt_size.x + gap;
			}
		}
	}
}
