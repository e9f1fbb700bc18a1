// Stand-in for DOTween's ease manager (DG.Tweening.Core; library not available here): the standard
// Penner curves, written from their textbook formulas. Flash, Unset and custom eases fall back to linear.
using System;

namespace DG.Tweening.Core
{
	internal static class EaseCurves
	{
		const float PiOver2 = (float)(Math.PI / 2);
		const float TwoPi = (float)(Math.PI * 2);

		/// <summary>Eased fraction for elapsed time over duration (t outside 0..1 is clamped).</summary>
		public static float Evaluate(Ease ease, float time, float duration, float overshootOrAmplitude, float period)
		{
			if (duration <= 0f) return 1f;
			float t = time / duration;
			if (t <= 0f) t = 0f;
			if (t >= 1f) t = 1f;
			return Evaluate(ease, t, overshootOrAmplitude, period);
		}

		public static float Evaluate(Ease ease, float t, float s, float period)
		{
			switch (ease)
			{
				case Ease.InSine: return 1f - (float)Math.Cos(t * PiOver2);
				case Ease.OutSine: return (float)Math.Sin(t * PiOver2);
				case Ease.InOutSine: return -0.5f * ((float)Math.Cos(Math.PI * t) - 1f);
				case Ease.InQuad: return t * t;
				case Ease.OutQuad: return -t * (t - 2f);
				case Ease.InOutQuad:
					if (t < 0.5f) return 2f * t * t;
					return -1f + (4f - 2f * t) * t;
				case Ease.InCubic: return t * t * t;
				case Ease.OutCubic: { float u = t - 1f; return u * u * u + 1f; }
				case Ease.InOutCubic:
					if (t < 0.5f) return 4f * t * t * t;
					{ float u = 2f * t - 2f; return 0.5f * u * u * u + 1f; }
				case Ease.InQuart: return t * t * t * t;
				case Ease.OutQuart: { float u = t - 1f; return 1f - u * u * u * u; }
				case Ease.InOutQuart:
					if (t < 0.5f) return 8f * t * t * t * t;
					{ float u = t - 1f; return 1f - 8f * u * u * u * u; }
				case Ease.InQuint: return t * t * t * t * t;
				case Ease.OutQuint: { float u = t - 1f; return u * u * u * u * u + 1f; }
				case Ease.InOutQuint:
					if (t < 0.5f) return 16f * t * t * t * t * t;
					{ float u = 2f * t - 2f; return 0.5f * u * u * u * u * u + 1f; }
				case Ease.InExpo: return t <= 0f ? 0f : (float)Math.Pow(2, 10 * (t - 1f));
				case Ease.OutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
				case Ease.InOutExpo:
					if (t <= 0f) return 0f;
					if (t >= 1f) return 1f;
					if (t < 0.5f) return 0.5f * (float)Math.Pow(2, 20 * t - 10);
					return 1f - 0.5f * (float)Math.Pow(2, -20 * t + 10);
				case Ease.InCirc: return 1f - (float)Math.Sqrt(1f - t * t);
				case Ease.OutCirc: { float u = t - 1f; return (float)Math.Sqrt(1f - u * u); }
				case Ease.InOutCirc:
					if (t < 0.5f) return 0.5f * (1f - (float)Math.Sqrt(1f - 4f * t * t));
					{ float u = 2f * t - 2f; return 0.5f * ((float)Math.Sqrt(1f - u * u) + 1f); }
				case Ease.InElastic: return InElastic(t, s, period);
				case Ease.OutElastic: return 1f - InElastic(1f - t, s, period);
				case Ease.InOutElastic:
					if (t < 0.5f) return 0.5f * InElastic(2f * t, s, period * 1.5f);
					return 1f - 0.5f * InElastic(2f - 2f * t, s, period * 1.5f);
				case Ease.InBack: return t * t * ((s + 1f) * t - s);
				case Ease.OutBack: { float u = t - 1f; return u * u * ((s + 1f) * u + s) + 1f; }
				case Ease.InOutBack:
					{
						float s2 = s * 1.525f;
						if (t < 0.5f) { float u = 2f * t; return 0.5f * (u * u * ((s2 + 1f) * u - s2)); }
						{ float u = 2f * t - 2f; return 0.5f * (u * u * ((s2 + 1f) * u + s2) + 2f); }
					}
				case Ease.InBounce: return 1f - OutBounce(1f - t);
				case Ease.OutBounce: return OutBounce(t);
				case Ease.InOutBounce:
					if (t < 0.5f) return 0.5f * (1f - OutBounce(1f - 2f * t));
					return 0.5f * OutBounce(2f * t - 1f) + 0.5f;
				case Ease.INTERNAL_Zero: return 1f;
				default: return t; // Linear, Unset, Flash family, custom: linear
			}
		}

		/// <summary>Elastic in: amplitude a (at least 1), period p (0 means 0.3 of the duration).</summary>
		static float InElastic(float t, float a, float p)
		{
			if (t <= 0f) return 0f;
			if (t >= 1f) return 1f;
			if (p <= 0f) p = 0.3f;
			float s;
			if (a < 1f) { a = 1f; s = p / 4f; }
			else s = p / TwoPi * (float)Math.Asin(1f / a);
			float u = t - 1f;
			return -(a * (float)Math.Pow(2, 10 * u) * (float)Math.Sin((u - s) * TwoPi / p));
		}

		static float OutBounce(float t)
		{
			const float n = 7.5625f;
			const float d = 2.75f;
			if (t < 1f / d) return n * t * t;
			if (t < 2f / d) { t -= 1.5f / d; return n * t * t + 0.75f; }
			if (t < 2.5f / d) { t -= 2.25f / d; return n * t * t + 0.9375f; }
			t -= 2.625f / d;
			return n * t * t + 0.984375f;
		}
	}
}
