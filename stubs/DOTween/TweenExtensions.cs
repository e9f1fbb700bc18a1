// Stand-in for DOTween's DG.Tweening.TweenExtensions (library not available here): control and queries on a
// single tween.
namespace DG.Tweening
{
	public static class TweenExtensions
	{
		static bool Usable(Tween t)
		{
			if (t == null || !t.active) return false;
			if (t.sequenceParent != null)
			{
				UnityEngine.Debug.LogWarning("DOTween: this tween is nested in a Sequence and is controlled by it");
				return false;
			}
			return true;
		}

		/// <summary>Kills the tween; with complete true it first jumps to its end (OnComplete fires).</summary>
		public static void Kill(this Tween t, bool complete = false)
		{
			if (!Usable(t)) return;
			if (complete) t.DoComplete();
			t.Despawn();
		}

		public static void Complete(this Tween t)
		{
			if (!Usable(t)) return;
			t.DoComplete();
		}

		public static T Play<T>(this T t) where T : Tween
		{
			if (!Usable(t)) return t;
			if (!t.isPlaying && !t.isComplete)
			{
				t.isPlaying = true;
				if (t.playedOnce) Tween.Call(t.onPlay);
			}
			return t;
		}

		public static T Pause<T>(this T t) where T : Tween
		{
			if (!Usable(t)) return t;
			if (t.isPlaying)
			{
				t.isPlaying = false;
				Tween.Call(t.onPause);
			}
			return t;
		}

		public static void TogglePause(this Tween t)
		{
			if (!Usable(t)) return;
			if (t.isPlaying) t.Pause();
			else t.Play();
		}

		public static void Restart(this Tween t, bool includeDelay = true)
		{
			if (!Usable(t)) return;
			t.DoRewind(includeDelay, true);
		}

		public static void Rewind(this Tween t, bool includeDelay = true)
		{
			if (!Usable(t)) return;
			t.DoRewind(includeDelay, false);
		}

		/// <summary>Sends the tween to a time (after its delay, loops included).</summary>
		public static void Goto(this Tween t, float to, bool andPlay = false)
		{
			if (!Usable(t)) return;
			t.elapsedDelay = t.delay;
			t.Goto(to);
			if (t.active && !t.isComplete) t.isPlaying = andPlay;
		}

		public static bool IsActive(this Tween t)
		{
			return t != null && t.active;
		}

		public static bool IsPlaying(this Tween t)
		{
			return t != null && t.active && t.isPlaying;
		}

		public static bool IsComplete(this Tween t)
		{
			return t != null && t.isComplete;
		}

		public static float Duration(this Tween t, bool includeLoops = true)
		{
			if (t == null) return 0f;
			return includeLoops ? t.FullDuration : t.duration;
		}

		public static float Elapsed(this Tween t, bool includeLoops = true)
		{
			if (t == null) return 0f;
			if (includeLoops) return t.elapsed;
			return t.isComplete ? t.duration : (t.duration > 0f ? t.elapsed - t.completedLoops * t.duration : 0f);
		}

		public static int CompletedLoops(this Tween t)
		{
			return t == null ? 0 : t.completedLoops;
		}

		public static int Loops(this Tween t)
		{
			return t == null ? 0 : t.loops;
		}
	}
}
