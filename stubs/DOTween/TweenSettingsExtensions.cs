// Stand-in for DOTween's DG.Tweening.TweenSettingsExtensions (library not available here): chainable settings
// and callbacks, applied to the stand-in's tweens.
using DG.Tweening.Core;

namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.easeType = ease;
			t.easeOvershootOrAmplitude = DOTween.defaultEaseOvershootOrAmplitude;
			t.easePeriod = DOTween.defaultEasePeriod;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.onComplete = action;
			return t;
		}

		public static Sequence Append(this Sequence s, Tween t)
		{
			if (s == null || !s.active || s.startupDone) return s;
			return s.DoInsert(s.duration, t);
		}
	}
}
