// Stand-in for DOTween's DG.Tweening.ShortcutExtensions46 (library not available here): the UGUI shortcuts the
// project calls (Image, Text, CanvasGroup). Each tween has the component as its target.
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class ShortcutExtensions46
	{
		static T Target<T>(T t, object target) where T : Tween
		{
			t.target = target;
			return t;
		}

		// ----- CanvasGroup -----

		public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
		{
			return Target(DOTween.To(() => target.alpha, x => target.alpha = x, endValue, duration), target);
		}

		// ----- Image -----

		public static TweenerCore<Color, Color, ColorOptions> DOColor(this Image target, Color endValue, float duration)
		{
			return Target(DOTween.To(() => target.color, x => target.color = x, endValue, duration), target);
		}

		public static TweenerCore<Color, Color, ColorOptions> DOFade(this Image target, float endValue, float duration)
		{
			return Target(DOTween.ToAlpha(() => target.color, x => target.color = x, endValue, duration), target);
		}

		/// <summary>The end value is clamped to 0..1.</summary>
		public static TweenerCore<float, float, FloatOptions> DOFillAmount(this Image target, float endValue, float duration)
		{
			if (endValue > 1f) endValue = 1f;
			else if (endValue < 0f) endValue = 0f;
			return Target(DOTween.To(() => target.fillAmount, x => target.fillAmount = x, endValue, duration), target);
		}

		/// <summary>A Sequence of linear colour tweens through the gradient's colour keys.</summary>
		public static Sequence DOGradientColor(this Image target, Gradient gradient, float duration)
		{
			Sequence s = DOTween.Sequence();
			GradientColorKey[] keys = gradient.colorKeys;
			float prevTime = 0f;
			for (int i = 0; i < keys.Length; i++)
			{
				GradientColorKey key = keys[i];
				if (i == 0 && key.time <= 0f)
				{
					target.color = key.color;
					continue;
				}
				float d = (key.time - prevTime) * duration;
				prevTime = key.time;
				s.Append(DOColor(target, key.color, d).SetEase(Ease.Linear));
			}
			s.target = target;
			return s;
		}

		public static Tweener DOBlendableColor(this Image target, Color endValue, float duration)
		{
			return BlendableColor(target, () => target.color, x => target.color = x, endValue, duration);
		}

		// ----- Text -----

		public static TweenerCore<Color, Color, ColorOptions> DOColor(this Text target, Color endValue, float duration)
		{
			return Target(DOTween.To(() => target.color, x => target.color = x, endValue, duration), target);
		}

		public static TweenerCore<Color, Color, ColorOptions> DOFade(this Text target, float endValue, float duration)
		{
			return Target(DOTween.ToAlpha(() => target.color, x => target.color = x, endValue, duration), target);
		}

		/// <summary>Writes endValue character by character over the duration (linear), scrambling the rest if asked.</summary>
		public static TweenerCore<string, string, StringOptions> DOText(this Text target, string endValue, float duration, bool richTextEnabled = true, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
		{
			TweenerCore<string, string, StringOptions> t = DOTween.ApplyTo(() => target.text, x => target.text = x, endValue, duration, StringPlugin.Instance);
			t.plugOptions.richTextEnabled = richTextEnabled;
			t.plugOptions.scrambleMode = scrambleMode;
			if (!string.IsNullOrEmpty(scrambleChars)) t.plugOptions.scrambledChars = scrambleChars.ToCharArray();
			t.easeType = Ease.Linear;
			return Target(t, target);
		}

		public static Tweener DOBlendableColor(this Text target, Color endValue, float duration)
		{
			return BlendableColor(target, () => target.color, x => target.color = x, endValue, duration);
		}

		/// <summary>Adds the difference to endValue (taken at start) bit by bit, so several colour tweens blend.</summary>
		static Tweener BlendableColor(Graphic target, DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
		{
			Color change = new Color(0f, 0f, 0f, 0f);
			Color applied = new Color(0f, 0f, 0f, 0f);
			ActionTweener t = DOTween.ApplyAction(duration, () =>
			{
				Color c = getter();
				// Here the difference is measured from the colour read when the tween first plays,
				// while DOTween takes it from the colour at the moment DOBlendableColor is called,
				// so a colour change between creating and starting the tween gives a different end
				// colour in this stub.
				change = new Color(endValue.r - c.r, endValue.g - c.g, endValue.b - c.b, endValue.a - c.a);
				applied = new Color(0f, 0f, 0f, 0f);
			}, e =>
			{
				Color now = new Color(change.r * e, change.g * e, change.b * e, change.a * e);
				Color c = getter();
				setter(new Color(c.r + now.r - applied.r, c.g + now.g - applied.g, c.b + now.b - applied.b, c.a + now.a - applied.a));
				applied = now;
			});
			t.target = target;
			return t;
		}
	}
}
