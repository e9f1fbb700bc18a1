// Stand-in for DOTween's tween classes (DG.Tweening.Tween, Tweener, Sequence, DG.Tweening.Core.ABSSequentiable,
// TweenerCore; library not available here): tweens that play once from their start to their end value over
// their duration with their ease, fire OnComplete at the end and then kill themselves, and are advanced by the
// player loop (see DOTween.cs). Sequences play the tweens appended to them one after another.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening.Core
{
	/// <summary>Base of everything that can be placed in a Sequence.</summary>
	public abstract class ABSSequentiable
	{
		/// <summary>Position (seconds) at which this was inserted in its parent Sequence.</summary>
		internal float sequencedPosition;
	}
}

namespace DG.Tweening
{
	public abstract class Tween : ABSSequentiable
	{
		public object target;
		public TweenCallback onComplete;

		internal float duration;
		internal Ease easeType;
		internal float easeOvershootOrAmplitude;
		internal float easePeriod;

		internal bool active = true;
		internal bool isPlaying = true;
		internal bool isComplete;
		internal bool startupDone;
		/// <summary>Time played so far (0..duration).</summary>
		internal float elapsed;
		internal Sequence sequenceParent;

		internal Tween()
		{
			easeType = DOTween.defaultEaseType;
			easeOvershootOrAmplitude = DOTween.defaultEaseOvershootOrAmplitude;
			easePeriod = DOTween.defaultEasePeriod;
		}

		/// <summary>Reads the start values (called once, when the tween first plays).</summary>
		internal abstract void DoStartup();

		/// <summary>Applies the value at a position (0..duration).</summary>
		internal abstract void ApplyAt(float position);

		internal static void Call(TweenCallback callback)
		{
			if (callback == null) return;
			try
			{
				callback();
			}
			catch (Exception e)
			{
				// Safe mode, as DOTween's: a failing callback does not stop the other tweens.
				UnityEngine.Debug.LogError("DOTween: an error inside a tween callback was caught: " + e);
			}
		}

		/// <summary>Advances a root tween by dt seconds.</summary>
		internal void Advance(float dt)
		{
			if (!active || !isPlaying || sequenceParent != null) return;
			Goto(elapsed + dt);
		}

		/// <summary>Moves to a time, applying the value and firing OnComplete at the end.</summary>
		internal void Goto(float to)
		{
			if (!active) return;
			if (!startupDone)
			{
				startupDone = true;
				DoStartup();
			}
			if (to < 0f) to = 0f;

			bool reachedEnd = duration <= 0f || to >= duration;
			elapsed = reachedEnd ? duration : to;
			ApplyAt(duration <= 0f ? 0f : elapsed);

			if (reachedEnd)
			{
				if (!isComplete && active)
				{
					isComplete = true;
					if (sequenceParent == null) isPlaying = false;
					Call(onComplete);
					if (sequenceParent == null) Despawn();
				}
			}
			else
			{
				isComplete = false;
			}
		}

		/// <summary>Goes back to the start (values back to their start if the tween has started).</summary>
		internal void DoRewind(bool keepPlaying)
		{
			if (!active) return;
			if (startupDone) ApplyAt(0f);
			elapsed = 0f;
			isComplete = false;
			isPlaying = keepPlaying;
		}

		internal void DoComplete()
		{
			if (!active || isComplete) return;
			Goto(duration);
		}

		/// <summary>Kills this tween (and the tweens nested in it): no more updates.</summary>
		internal virtual void Despawn()
		{
			if (!active) return;
			active = false;
			isPlaying = false;
		}
	}

	public abstract class Tweener : Tween
	{
		internal Tweener()
		{
		}

		public abstract Tweener ChangeStartValue(object newStartValue, float newDuration = -1);
		public abstract Tweener ChangeEndValue(object newEndValue, bool snapStartValue);
		public abstract Tweener ChangeEndValue(object newEndValue, float newDuration = -1, bool snapStartValue = false);
		public abstract Tweener ChangeValues(object newStartValue, object newEndValue, float newDuration = -1);
	}

	/// <summary>A group of tweens played on one timeline (built by DOJump, DOGradientColor, DOTween.Sequence).</summary>
	public sealed class Sequence : Tween
	{
		internal readonly List<Tween> sequencedTweens = new List<Tween>();

		internal Sequence()
		{
			easeType = Ease.Linear;
		}

		internal Sequence DoInsert(float atPosition, Tween t)
		{
			if (t == null || !t.active || t.sequenceParent != null || t == this) return this;
			t.sequenceParent = this;
			t.sequencedPosition = atPosition;
			t.isPlaying = true;
			sequencedTweens.Add(t);
			float end = t.sequencedPosition + t.duration;
			if (end > duration) duration = end;
			return this;
		}

		internal override void DoStartup()
		{
		}

		internal override void ApplyAt(float position)
		{
			float p = position;
			if (duration > 0f) p = duration * EaseCurves.Evaluate(easeType, p, duration, easeOvershootOrAmplitude, easePeriod);
			for (int i = 0; i < sequencedTweens.Count; i++)
			{
				Tween t = sequencedTweens[i];
				if (!active) return;
				float local = p - t.sequencedPosition;
				if (local < 0f)
				{
					if (!t.startupDone) continue;
					local = 0f;
				}
				if (local > t.duration) local = t.duration;
				t.Goto(local);
			}
		}

		internal override void Despawn()
		{
			if (!active) return;
			base.Despawn();
			for (int i = 0; i < sequencedTweens.Count; i++) sequencedTweens[i].Despawn();
		}
	}
}

namespace DG.Tweening.Core
{
	public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
	{
		public T2 startValue;
		public T2 endValue;
		public T2 changeValue;
		public TPlugOptions plugOptions;
		public DOGetter<T1> getter;
		public DOSetter<T1> setter;

		internal DG.Tweening.Plugins.ABSTweenPlugin<T1, T2, TPlugOptions> tweenPlugin;
		internal bool hasManuallySetStartValue;

		internal TweenerCore()
		{
		}

		internal override void DoStartup()
		{
			if (!hasManuallySetStartValue) startValue = tweenPlugin.ConvertToStartValue(this, getter());
			tweenPlugin.SetChangeValue(this);
		}

		internal override void ApplyAt(float position)
		{
			float eased = EaseCurves.Evaluate(easeType, position, duration, easeOvershootOrAmplitude, easePeriod);
			tweenPlugin.EvaluateAndApply(this, eased);
		}

		bool Convert(object value, string method, out T2 result)
		{
			if (tweenPlugin.TryConvert(value, out result)) return true;
			UnityEngine.Debug.LogWarning("DOTween: " + method + ": incorrect value type (is " + (value == null ? "null" : value.GetType().Name) + ", should be " + typeof(T2).Name + ")");
			return false;
		}

		void AfterChange(float newDuration)
		{
			if (startupDone) tweenPlugin.SetChangeValue(this);
			if (newDuration > 0f) duration = newDuration;
			// Rewinds without pausing, as DOTween does.
			DoRewind(isPlaying || !isComplete);
		}

		public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1)
		{
			T2 v;
			if (!active || !Convert(newStartValue, "ChangeStartValue", out v)) return this;
			startValue = v;
			hasManuallySetStartValue = true;
			AfterChange(newDuration);
			return this;
		}

		public override Tweener ChangeEndValue(object newEndValue, bool snapStartValue)
		{
			return ChangeEndValue(newEndValue, -1, snapStartValue);
		}

		public override Tweener ChangeEndValue(object newEndValue, float newDuration = -1, bool snapStartValue = false)
		{
			T2 v;
			if (!active || !Convert(newEndValue, "ChangeEndValue", out v)) return this;
			endValue = v;
			if (snapStartValue && startupDone)
			{
				startValue = tweenPlugin.ConvertToStartValue(this, getter());
				hasManuallySetStartValue = true;
			}
			AfterChange(newDuration);
			return this;
		}

		public override Tweener ChangeValues(object newStartValue, object newEndValue, float newDuration = -1)
		{
			T2 s, e;
			if (!active || !Convert(newStartValue, "ChangeValues", out s) || !Convert(newEndValue, "ChangeValues", out e)) return this;
			startValue = s;
			endValue = e;
			hasManuallySetStartValue = true;
			AfterChange(newDuration);
			return this;
		}
	}
}

namespace DG.Tweening.Plugins
{
	/// <summary>Tween driven by a function of the eased fraction (punch, shake, path, jump, blendable tweens).</summary>
	internal sealed class ActionTweener : Tweener
	{
		internal Action startup;
		internal Action<float> apply;

		internal override void DoStartup()
		{
			if (startup != null) startup();
		}

		internal override void ApplyAt(float position)
		{
			float eased = EaseCurves.Evaluate(easeType, position, duration, easeOvershootOrAmplitude, easePeriod);
			apply(eased);
		}

		Tweener NotSupported(string method)
		{
			UnityEngine.Debug.LogWarning("DOTween: " + method + " is not supported by this kind of tween");
			return this;
		}

		public override Tweener ChangeStartValue(object newStartValue, float newDuration = -1) { return NotSupported("ChangeStartValue"); }
		public override Tweener ChangeEndValue(object newEndValue, bool snapStartValue) { return NotSupported("ChangeEndValue"); }
		public override Tweener ChangeEndValue(object newEndValue, float newDuration = -1, bool snapStartValue = false) { return NotSupported("ChangeEndValue"); }
		public override Tweener ChangeValues(object newStartValue, object newEndValue, float newDuration = -1) { return NotSupported("ChangeValues"); }
	}
}
