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
	}
}
