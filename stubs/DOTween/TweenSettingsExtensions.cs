// Stand-in for DOTween's DG.Tweening.TweenSettingsExtensions (library not available here): chainable settings
// and callbacks, applied to the stand-in's tweens.
using DG.Tweening.Core;

namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetAutoKill<T>(this T t) where T : Tween
		{
			return SetAutoKill(t, true);
		}

		public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.autoKill = autoKillOnCompletion;
			return t;
		}

		public static T SetId<T>(this T t, object id) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.id = id;
			return t;
		}

		public static T SetTarget<T>(this T t, object target) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.target = target;
			return t;
		}

		public static T SetLoops<T>(this T t, int loops) where T : Tween
		{
			if (t == null || !t.active) return t;
			if (loops < -1) loops = -1;
			else if (loops == 0) loops = 1;
			t.loops = loops;
			return t;
		}

		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
		{
			if (t == null || !t.active) return t;
			SetLoops(t, loops);
			t.loopType = loopType;
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.easeType = ease;
			t.easeOvershootOrAmplitude = DOTween.defaultEaseOvershootOrAmplitude;
			t.easePeriod = DOTween.defaultEasePeriod;
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.easeType = ease;
			t.easeOvershootOrAmplitude = overshoot;
			return t;
		}

		public static T SetEase<T>(this T t, Ease ease, float amplitude, float period) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.easeType = ease;
			t.easeOvershootOrAmplitude = amplitude;
			t.easePeriod = period;
			return t;
		}

		public static T SetRelative<T>(this T t) where T : Tween
		{
			return SetRelative(t, true);
		}

		public static T SetRelative<T>(this T t, bool isRelative) where T : Tween
		{
			// Like DOTween, ignored once the tween has read its start values.
			if (t == null || !t.active || t.startupDone) return t;
			t.isRelative = isRelative;
			return t;
		}

		public static T SetDelay<T>(this T t, float delay) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.delay = delay < 0f ? 0f : delay;
			return t;
		}

		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.isIndependentUpdate = isIndependentUpdate;
			return t;
		}

		public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.onStart = action;
			return t;
		}

		public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.onPlay = action;
			return t;
		}

		public static T OnPause<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.onPause = action;
			return t;
		}

		public static T OnRewind<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.onRewind = action;
			return t;
		}

		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.onUpdate = action;
			return t;
		}

		public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.onStepComplete = action;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.onComplete = action;
			return t;
		}

		public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
		{
			if (t == null || !t.active) return t;
			t.onKill = action;
			return t;
		}

		public static Sequence Append(this Sequence s, Tween t)
		{
			if (s == null || !s.active || s.startupDone) return s;
			return s.DoInsert(s.duration, t);
		}

		public static Sequence Join(this Sequence s, Tween t)
		{
			if (s == null || !s.active || s.startupDone) return s;
			return s.DoInsert(s.lastTweenInsertTime, t);
		}

		public static Sequence Insert(this Sequence s, float atPosition, Tween t)
		{
			if (s == null || !s.active || s.startupDone) return s;
			return s.DoInsert(atPosition, t);
		}

		public static Sequence AppendInterval(this Sequence s, float interval)
		{
			if (s == null || !s.active || s.startupDone) return s;
			s.lastTweenInsertTime = s.duration;
			s.duration += interval;
			return s;
		}
	}
}
