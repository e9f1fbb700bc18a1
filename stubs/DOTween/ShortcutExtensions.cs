// Stand-in for DOTween's DG.Tweening.ShortcutExtensions (library not available here): the Transform and
// AudioSource shortcuts the project calls, plus DOKill on components. Each tween has the object as its target.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		/// <summary>
		/// The generator has a fixed seed, so shake offsets come out in the same order on every
		/// run. DOTween's shakes draw from Unity's random generator instead.
		/// </summary>
		static readonly System.Random random = new System.Random(7);

		static TweenerCore<Vector3, Vector3, VectorOptions> Vec(object target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration, bool snapping, AxisConstraint axis)
		{
			TweenerCore<Vector3, Vector3, VectorOptions> t = DOTween.To(getter, setter, endValue, duration);
			t.plugOptions.snapping = snapping;
			t.plugOptions.axisConstraint = axis;
			t.target = target;
			return t;
		}

		static Vector3 Round(Vector3 v)
		{
			return new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
		}

		// ----- AudioSource -----

		public static TweenerCore<float, float, FloatOptions> DOFade(this AudioSource target, float endValue, float duration)
		{
			if (endValue < 0f) endValue = 0f;
			else if (endValue > 1f) endValue = 1f;
			TweenerCore<float, float, FloatOptions> t = DOTween.To(() => target.volume, x => target.volume = x, endValue, duration);
			t.target = target;
			return t;
		}

		public static TweenerCore<float, float, FloatOptions> DOPitch(this AudioSource target, float endValue, float duration)
		{
			TweenerCore<float, float, FloatOptions> t = DOTween.To(() => target.pitch, x => target.pitch = x, endValue, duration);
			t.target = target;
			return t;
		}

		// ----- Transform: move -----

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Vec(target, () => target.position, x => target.position = x, endValue, duration, snapping, AxisConstraint.None);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Vec(target, () => target.position, x => target.position = x, new Vector3(endValue, 0f, 0f), duration, snapping, AxisConstraint.X);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Vec(target, () => target.position, x => target.position = x, new Vector3(0f, endValue, 0f), duration, snapping, AxisConstraint.Y);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Vec(target, () => target.position, x => target.position = x, new Vector3(0f, 0f, endValue), duration, snapping, AxisConstraint.Z);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Vec(target, () => target.localPosition, x => target.localPosition = x, endValue, duration, snapping, AxisConstraint.None);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Vec(target, () => target.localPosition, x => target.localPosition = x, new Vector3(endValue, 0f, 0f), duration, snapping, AxisConstraint.X);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Vec(target, () => target.localPosition, x => target.localPosition = x, new Vector3(0f, endValue, 0f), duration, snapping, AxisConstraint.Y);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Vec(target, () => target.localPosition, x => target.localPosition = x, new Vector3(0f, 0f, endValue), duration, snapping, AxisConstraint.Z);
		}

		// ----- Transform: rotate -----

		static TweenerCore<Quaternion, Vector3, QuaternionOptions> Rot(object target, DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 endValue, float duration, RotateMode mode)
		{
			TweenerCore<Quaternion, Vector3, QuaternionOptions> t = DOTween.ApplyTo(getter, setter, endValue, duration, QuaternionEulerPlugin.Instance);
			t.plugOptions.rotateMode = mode;
			t.target = target;
			return t;
		}

		public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return Rot(target, () => target.rotation, x => target.rotation = x, endValue, duration, mode);
		}

		public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return Rot(target, () => target.localRotation, x => target.localRotation = x, endValue, duration, mode);
		}

		public static TweenerCore<Quaternion, Quaternion, NoOptions> DORotateQuaternion(this Transform target, Quaternion endValue, float duration)
		{
			TweenerCore<Quaternion, Quaternion, NoOptions> t = DOTween.ApplyTo(() => target.rotation, x => target.rotation = x, endValue, duration, QuaternionPlugin.Instance);
			t.target = target;
			return t;
		}

		public static TweenerCore<Quaternion, Quaternion, NoOptions> DOLocalRotateQuaternion(this Transform target, Quaternion endValue, float duration)
		{
			TweenerCore<Quaternion, Quaternion, NoOptions> t = DOTween.ApplyTo(() => target.localRotation, x => target.localRotation = x, endValue, duration, QuaternionPlugin.Instance);
			t.target = target;
			return t;
		}

		/// <summary>Turns the transform to look at a world point (axisConstraint keeps only that euler axis).</summary>
		public static Tweener DOLookAt(this Transform target, Vector3 towards, float duration, AxisConstraint axisConstraint = AxisConstraint.None, Vector3? up = null)
		{
			Quaternion from = Quaternion.identity, to = Quaternion.identity;
			ActionTweener t = DOTween.ApplyAction(duration, () =>
			{
				from = target.rotation;
				to = Quaternion.LookRotation(towards - target.position, up ?? Vector3.up);
				if (axisConstraint != AxisConstraint.None)
				{
					Vector3 a = from.eulerAngles, b = to.eulerAngles;
					if (axisConstraint == AxisConstraint.X) b = new Vector3(b.x, a.y, a.z);
					else if (axisConstraint == AxisConstraint.Y) b = new Vector3(a.x, b.y, a.z);
					else if (axisConstraint == AxisConstraint.Z) b = new Vector3(a.x, a.y, b.z);
					to = Quaternion.Euler(b);
				}
			}, e => target.rotation = Quaternion.SlerpUnclamped(from, to, e));
			t.target = target;
			return t;
		}

		// ----- Transform: scale -----

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return Vec(target, () => target.localScale, x => target.localScale = x, endValue, duration, false, AxisConstraint.None);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
		{
			return Vec(target, () => target.localScale, x => target.localScale = x, new Vector3(endValue, endValue, endValue), duration, false, AxisConstraint.None);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleX(this Transform target, float endValue, float duration)
		{
			return Vec(target, () => target.localScale, x => target.localScale = x, new Vector3(endValue, 0f, 0f), duration, false, AxisConstraint.X);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleY(this Transform target, float endValue, float duration)
		{
			return Vec(target, () => target.localScale, x => target.localScale = x, new Vector3(0f, endValue, 0f), duration, false, AxisConstraint.Y);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleZ(this Transform target, float endValue, float duration)
		{
			return Vec(target, () => target.localScale, x => target.localScale = x, new Vector3(0f, 0f, endValue), duration, false, AxisConstraint.Z);
		}

		// ----- Transform: punch and shake (end where they started) -----

		/// <summary>Offset at fraction e: vibrato half-waves, decaying to zero; the swings back are scaled by elasticity.</summary>
		static Vector3 PunchOffset(Vector3 punch, float e, int vibrato, float elasticity)
		{
			if (e <= 0f || e >= 1f) return Vector3.zero;
			if (vibrato < 1) vibrato = 1;
			if (elasticity < 0f) elasticity = 0f;
			else if (elasticity > 1f) elasticity = 1f;
			float wave = (float)Math.Sin(e * (vibrato + 1) * Math.PI);
			if (wave < 0f) wave *= elasticity;
			return punch * (wave * (1f - e));
		}

		static ActionTweener Punch(Transform target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 punch, float duration, int vibrato, float elasticity, bool snapping)
		{
			Vector3 start = Vector3.zero;
			ActionTweener t = DOTween.ApplyAction(duration, () => start = getter(), e =>
			{
				Vector3 v = start + PunchOffset(punch, e, vibrato, elasticity);
				setter(snapping ? Round(v) : v);
			});
			t.easeType = Ease.Linear;
			t.target = target;
			return t;
		}

		public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1, bool snapping = false)
		{
			return Punch(target, () => target.localPosition, x => target.localPosition = x, punch, duration, vibrato, elasticity, snapping);
		}

		public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
		{
			return Punch(target, () => target.localScale, x => target.localScale = x, punch, duration, vibrato, elasticity, false);
		}

		public static Tweener DOPunchRotation(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
		{
			return Punch(target, () => target.localEulerAngles, x => target.localRotation = Quaternion.Euler(x), punch, duration, vibrato, elasticity, false);
		}

		/// <summary>Random offsets within strength, one per vibrato step, shrinking to zero at the end.</summary>
		static ActionTweener Shake(Transform target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, float duration, Vector3 strength, int vibrato, float randomness, bool snapping)
		{
			Vector3 start = Vector3.zero;
			int steps = Math.Max(1, (int)(vibrato * Math.Max(duration, 0.0001f)));
			List<Vector3> points = new List<Vector3>();
			ActionTweener t = DOTween.ApplyAction(duration, () =>
			{
				start = getter();
				points.Clear();
				points.Add(Vector3.zero);
				float spread = Math.Min(Math.Abs(randomness), 180f) / 180f;
				for (int i = 1; i < steps; i++)
				{
					float decay = 1f - (float)i / steps;
					// Alternate sides, with the direction spread by randomness.
					float sign = (i % 2 == 0) ? 1f : -1f;
					Vector3 dir = new Vector3(
						sign * (1f - spread) + (float)(random.NextDouble() * 2 - 1) * spread,
						sign * (1f - spread) + (float)(random.NextDouble() * 2 - 1) * spread,
						sign * (1f - spread) + (float)(random.NextDouble() * 2 - 1) * spread);
					points.Add(new Vector3(dir.x * strength.x, dir.y * strength.y, dir.z * strength.z) * decay);
				}
				points.Add(Vector3.zero);
			}, e =>
			{
				if (e < 0f) e = 0f;
				if (e > 1f) e = 1f;
				float f = e * (points.Count - 1);
				int i = Math.Min((int)f, points.Count - 2);
				Vector3 v = start + Vector3.Lerp(points[i], points[i + 1], f - i);
				setter(snapping ? Round(v) : v);
			});
			t.easeType = Ease.Linear;
			t.target = target;
			return t;
		}

		public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false)
		{
			return Shake(target, () => target.localPosition, x => target.localPosition = x, duration, new Vector3(strength, strength, strength), vibrato, randomness, snapping);
		}

		public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false)
		{
			return Shake(target, () => target.localPosition, x => target.localPosition = x, duration, strength, vibrato, randomness, snapping);
		}

		public static Tweener DOShakeRotation(this Transform target, float duration, float strength = 90, int vibrato = 10, float randomness = 90)
		{
			return Shake(target, () => target.localEulerAngles, x => target.localRotation = Quaternion.Euler(x), duration, new Vector3(strength, strength, strength), vibrato, randomness, false);
		}

		public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90)
		{
			return Shake(target, () => target.localEulerAngles, x => target.localRotation = Quaternion.Euler(x), duration, strength, vibrato, randomness, false);
		}

		public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90)
		{
			return Shake(target, () => target.localScale, x => target.localScale = x, duration, new Vector3(strength, strength, strength), vibrato, randomness, false);
		}

		public static Tweener DOShakeScale(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90)
		{
			return Shake(target, () => target.localScale, x => target.localScale = x, duration, strength, vibrato, randomness, false);
		}

		// ----- Transform: jump and path -----

		static Sequence Jump(Transform target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping)
		{
			if (numJumps < 1) numJumps = 1;
			Vector3 start = Vector3.zero;
			ActionTweener move = DOTween.ApplyAction(duration, () => start = getter(), e =>
			{
				Vector3 v = start + (endValue - start) * e;
				float f = e * numJumps;
				f -= (float)Math.Floor(f);
				if (e >= 1f) f = 0f;
				v.y += jumpPower * 4f * f * (1f - f);
				setter(snapping ? Round(v) : v);
			});
			move.easeType = Ease.Linear;
			Sequence s = DOTween.Sequence();
			s.Append(move);
			s.target = target;
			return s;
		}

		public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			return Jump(target, () => target.position, x => target.position = x, endValue, jumpPower, numJumps, duration, snapping);
		}

		public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			return Jump(target, () => target.localPosition, x => target.localPosition = x, endValue, jumpPower, numJumps, duration, snapping);
		}

		static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
		{
			float t2 = t * t, t3 = t2 * t;
			return (p1 * 2f + (p2 - p0) * t + (p0 * 2f - p1 * 5f + p2 * 4f - p3) * t2 + (p1 * 3f - p0 - p2 * 3f + p3) * t3) * 0.5f;
		}

		/// <summary>Moves along the waypoints from the current position, at constant speed over the segment lengths.</summary>
		static Tweener Path(Transform target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3[] path, float duration, PathType pathType)
		{
			List<Vector3> pts = new List<Vector3>();
			List<float> cumulative = new List<float>();
			ActionTweener t = DOTween.ApplyAction(duration, () =>
			{
				pts.Clear();
				cumulative.Clear();
				pts.Add(getter());
				if (path != null) pts.AddRange(path);
				cumulative.Add(0f);
				for (int i = 1; i < pts.Count; i++) cumulative.Add(cumulative[i - 1] + Vector3.Distance(pts[i - 1], pts[i]));
			}, e =>
			{
				if (pts.Count < 2) return;
				if (e < 0f) e = 0f;
				if (e > 1f) e = 1f;
				float total = cumulative[cumulative.Count - 1];
				float d = e * total;
				int seg = 1;
				while (seg < pts.Count - 1 && cumulative[seg] < d) seg++;
				float len = cumulative[seg] - cumulative[seg - 1];
				float f = len > 0f ? (d - cumulative[seg - 1]) / len : 1f;
				Vector3 v;
				if (pathType == PathType.CatmullRom)
				{
					Vector3 p0 = pts[Math.Max(seg - 2, 0)], p1 = pts[seg - 1], p2 = pts[seg], p3 = pts[Math.Min(seg + 1, pts.Count - 1)];
					v = CatmullRom(p0, p1, p2, p3, f);
				}
				else
				{
					v = Vector3.Lerp(pts[seg - 1], pts[seg], f);
				}
				setter(v);
			});
			t.target = target;
			return t;
		}

		public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
		{
			// pathMode, resolution and gizmoColor are accepted but never used here. DOTween uses
			// them for orientation, CatmullRom sampling and the path gizmo drawn in the editor.
			return Path(target, () => target.position, x => target.position = x, path, duration, pathType);
		}

		public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
		{
			return Path(target, () => target.localPosition, x => target.localPosition = x, path, duration, pathType);
		}

		// ----- Transform: blendable (each tween adds its own change, so several can run together) -----

		static Tweener BlendableVector(Transform target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 byValue, float duration)
		{
			Vector3 applied = Vector3.zero;
			ActionTweener t = DOTween.ApplyAction(duration, () => applied = Vector3.zero, e =>
			{
				Vector3 now = byValue * e;
				setter(getter() + (now - applied));
				applied = now;
			});
			t.target = target;
			return t;
		}

		public static Tweener DOBlendableMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
		{
			// snapping is ignored in this stub, so positions are never rounded. DOTween's
			// blendable move passes it on and rounds the values it applies.
			return BlendableVector(target, () => target.position, x => target.position = x, byValue, duration);
		}

		public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
		{
			// snapping is ignored here too, as in DOBlendableMoveBy, whereas DOTween rounds the
			// applied local position when it is set.
			return BlendableVector(target, () => target.localPosition, x => target.localPosition = x, byValue, duration);
		}

		public static Tweener DOBlendableScaleBy(this Transform target, Vector3 byValue, float duration)
		{
			return BlendableVector(target, () => target.localScale, x => target.localScale = x, byValue, duration);
		}

		static Tweener BlendableRotate(Transform target, DOGetter<Quaternion> getter, DOSetter<Quaternion> setter, Vector3 byValue, float duration, RotateMode mode)
		{
			Quaternion applied = Quaternion.identity;
			ActionTweener t = DOTween.ApplyAction(duration, () => applied = Quaternion.identity, e =>
			{
				Quaternion now = Quaternion.Euler(byValue * e);
				Quaternion delta = Quaternion.Inverse(applied) * now;
				setter(mode == RotateMode.WorldAxisAdd ? delta * getter() : getter() * delta);
				applied = now;
			});
			t.target = target;
			return t;
		}

		public static Tweener DOBlendableRotateBy(this Transform target, Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return BlendableRotate(target, () => target.rotation, x => target.rotation = x, byValue, duration, mode);
		}

		public static Tweener DOBlendableLocalRotateBy(this Transform target, Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast)
		{
			return BlendableRotate(target, () => target.localRotation, x => target.localRotation = x, byValue, duration, mode);
		}

		// ----- Any component -----

		/// <summary>Kills every tween whose target is this component; returns how many.</summary>
		public static int DOKill(this Component target, bool complete = false)
		{
			return DOTween.Kill(target, complete);
		}
	}
}
