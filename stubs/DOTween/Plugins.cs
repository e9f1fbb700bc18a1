// Stand-in for DOTween's value plug-ins (DG.Tweening.Plugins; library not available here): how each value
// type reads its start, computes its change, and applies start + change * eased through the tween's setter.
using System;
using System.Text;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Plugins
{
	internal abstract class ABSTweenPlugin<T1, T2, TPlugOptions> where TPlugOptions : struct
	{
		public abstract T2 ConvertToStartValue(TweenerCore<T1, T2, TPlugOptions> t, T1 value);
		public abstract void SetChangeValue(TweenerCore<T1, T2, TPlugOptions> t);
		public abstract void EvaluateAndApply(TweenerCore<T1, T2, TPlugOptions> t, float eased);

		public virtual bool TryConvert(object value, out T2 result)
		{
			if (value is T2)
			{
				result = (T2)value;
				return true;
			}
			result = default(T2);
			return false;
		}
	}

	internal sealed class FloatPlugin : ABSTweenPlugin<float, float, FloatOptions>
	{
		public static readonly FloatPlugin Instance = new FloatPlugin();

		public override float ConvertToStartValue(TweenerCore<float, float, FloatOptions> t, float value) { return value; }
		public override void SetChangeValue(TweenerCore<float, float, FloatOptions> t) { t.changeValue = t.endValue - t.startValue; }

		public override void EvaluateAndApply(TweenerCore<float, float, FloatOptions> t, float eased)
		{
			// Never rounded here, while DOTween rounds a float tween set to snap.
			float v = t.startValue + t.changeValue * eased;
			t.setter(v);
		}

		public override bool TryConvert(object value, out float result)
		{
			if (value is IConvertible && !(value is string) && !(value is bool))
			{
				result = System.Convert.ToSingle(value);
				return true;
			}
			result = 0f;
			return false;
		}
	}

	internal sealed class VectorPlugin : ABSTweenPlugin<Vector3, Vector3, VectorOptions>
	{
		public static readonly VectorPlugin Instance = new VectorPlugin();

		public override Vector3 ConvertToStartValue(TweenerCore<Vector3, Vector3, VectorOptions> t, Vector3 value) { return value; }

		public override void SetChangeValue(TweenerCore<Vector3, Vector3, VectorOptions> t)
		{
			Vector3 c = t.endValue - t.startValue;
			switch (t.plugOptions.axisConstraint)
			{
				case AxisConstraint.X: c = new Vector3(c.x, 0f, 0f); break;
				case AxisConstraint.Y: c = new Vector3(0f, c.y, 0f); break;
				case AxisConstraint.Z: c = new Vector3(0f, 0f, c.z); break;
			}
			t.changeValue = c;
		}

		public override void EvaluateAndApply(TweenerCore<Vector3, Vector3, VectorOptions> t, float eased)
		{
			Vector3 v = t.startValue + t.changeValue * eased;
			bool snap = t.plugOptions.snapping;
			AxisConstraint axis = t.plugOptions.axisConstraint;
			if (axis == AxisConstraint.X || axis == AxisConstraint.Y || axis == AxisConstraint.Z)
			{
				Vector3 cur = t.getter();
				if (axis == AxisConstraint.X) cur.x = snap ? (float)Math.Round(v.x) : v.x;
				else if (axis == AxisConstraint.Y) cur.y = snap ? (float)Math.Round(v.y) : v.y;
				else cur.z = snap ? (float)Math.Round(v.z) : v.z;
				t.setter(cur);
				return;
			}
			if (snap) v = new Vector3((float)Math.Round(v.x), (float)Math.Round(v.y), (float)Math.Round(v.z));
			t.setter(v);
		}

		public override bool TryConvert(object value, out Vector3 result)
		{
			if (value is Vector3) { result = (Vector3)value; return true; }
			if (value is Vector2) { Vector2 v2 = (Vector2)value; result = new Vector3(v2.x, v2.y, 0f); return true; }
			result = Vector3.zero;
			return false;
		}
	}

	internal sealed class ColorPlugin : ABSTweenPlugin<Color, Color, ColorOptions>
	{
		public static readonly ColorPlugin Instance = new ColorPlugin();

		public override Color ConvertToStartValue(TweenerCore<Color, Color, ColorOptions> t, Color value) { return value; }
		public override void SetChangeValue(TweenerCore<Color, Color, ColorOptions> t) { t.changeValue = Add(t.endValue, t.startValue, -1f); }

		static Color Add(Color a, Color b, float k)
		{
			return new Color(a.r + b.r * k, a.g + b.g * k, a.b + b.b * k, a.a + b.a * k);
		}

		public override void EvaluateAndApply(TweenerCore<Color, Color, ColorOptions> t, float eased)
		{
			if (t.plugOptions.alphaOnly)
			{
				Color cur = t.getter();
				cur.a = t.startValue.a + t.changeValue.a * eased;
				t.setter(cur);
				return;
			}
			t.setter(Add(t.startValue, t.changeValue, eased));
		}
	}

	/// <summary>Rotation tweened through euler angles (DORotate, DOLocalRotate).</summary>
	internal sealed class QuaternionEulerPlugin : ABSTweenPlugin<Quaternion, Vector3, QuaternionOptions>
	{
		public static readonly QuaternionEulerPlugin Instance = new QuaternionEulerPlugin();

		public override Vector3 ConvertToStartValue(TweenerCore<Quaternion, Vector3, QuaternionOptions> t, Quaternion value) { return value.eulerAngles; }

		static float Wrap180(float a)
		{
			a %= 360f;
			if (a > 180f) a -= 360f;
			else if (a < -180f) a += 360f;
			return a;
		}

		public override void SetChangeValue(TweenerCore<Quaternion, Vector3, QuaternionOptions> t)
		{
			switch (t.plugOptions.rotateMode)
			{
				case RotateMode.Fast:
					{
						Vector3 c = t.endValue - t.startValue;
						t.changeValue = new Vector3(Wrap180(c.x), Wrap180(c.y), Wrap180(c.z));
						break;
					}
				case RotateMode.FastBeyond360:
					t.changeValue = t.endValue - t.startValue;
					break;
				default:
					// World/local axis add: the end value is the amount of rotation to add.
					t.changeValue = t.endValue;
					break;
			}
		}

		public override void EvaluateAndApply(TweenerCore<Quaternion, Vector3, QuaternionOptions> t, float eased)
		{
			switch (t.plugOptions.rotateMode)
			{
				case RotateMode.WorldAxisAdd:
					t.setter(Quaternion.Euler(t.changeValue * eased) * Quaternion.Euler(t.startValue));
					break;
				case RotateMode.LocalAxisAdd:
					t.setter(Quaternion.Euler(t.startValue) * Quaternion.Euler(t.changeValue * eased));
					break;
				default:
					t.setter(Quaternion.Euler(t.startValue + t.changeValue * eased));
					break;
			}
		}

		public override bool TryConvert(object value, out Vector3 result)
		{
			if (value is Vector3) { result = (Vector3)value; return true; }
			if (value is Quaternion) { result = ((Quaternion)value).eulerAngles; return true; }
			result = Vector3.zero;
			return false;
		}
	}

	/// <summary>Rotation tweened by spherical interpolation (DORotateQuaternion, DOLocalRotateQuaternion).</summary>
	internal sealed class QuaternionPlugin : ABSTweenPlugin<Quaternion, Quaternion, NoOptions>
	{
		public static readonly QuaternionPlugin Instance = new QuaternionPlugin();

		public override Quaternion ConvertToStartValue(TweenerCore<Quaternion, Quaternion, NoOptions> t, Quaternion value) { return value; }
		public override void SetChangeValue(TweenerCore<Quaternion, Quaternion, NoOptions> t) { t.changeValue = Quaternion.Inverse(t.startValue) * t.endValue; }

		public override void EvaluateAndApply(TweenerCore<Quaternion, Quaternion, NoOptions> t, float eased)
		{
			t.setter(Quaternion.SlerpUnclamped(t.startValue, t.endValue, eased));
		}
	}

	/// <summary>Text revealed character by character (DOText), optionally scrambling the part not yet shown.</summary>
	internal sealed class StringPlugin : ABSTweenPlugin<string, string, StringOptions>
	{
		public static readonly StringPlugin Instance = new StringPlugin();
		static readonly System.Random random = new System.Random(12345);

		public override string ConvertToStartValue(TweenerCore<string, string, StringOptions> t, string value) { return value ?? ""; }
		public override void SetChangeValue(TweenerCore<string, string, StringOptions> t) { t.changeValue = t.endValue; }

		static bool IsTagAt(string s, int i, out int tagEnd)
		{
			tagEnd = -1;
			if (s[i] != '<') return false;
			tagEnd = s.IndexOf('>', i);
			return tagEnd > i;
		}

		static int VisibleLength(string s, bool rich)
		{
			if (!rich) return s.Length;
			int n = 0;
			for (int i = 0; i < s.Length; i++)
			{
				int end;
				if (IsTagAt(s, i, out end)) { i = end; continue; }
				n++;
			}
			return n;
		}

		/// <summary>The first count visible characters of s (tags kept whole when rich).</summary>
		static string VisiblePrefix(string s, int count, bool rich)
		{
			if (!rich) return s.Substring(0, Math.Min(count, s.Length));
			StringBuilder sb = new StringBuilder();
			int n = 0;
			for (int i = 0; i < s.Length; i++)
			{
				int end;
				if (IsTagAt(s, i, out end))
				{
					sb.Append(s, i, end - i + 1);
					i = end;
					continue;
				}
				if (n >= count) continue;
				sb.Append(s[i]);
				n++;
			}
			return sb.ToString();
		}

		static string ScrambleSet(StringOptions o)
		{
			switch (o.scrambleMode)
			{
				case ScrambleMode.Uppercase: return "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
				case ScrambleMode.Lowercase: return "abcdefghijklmnopqrstuvwxyz";
				case ScrambleMode.Numerals: return "0123456789";
				case ScrambleMode.Custom:
					if (o.scrambledChars != null && o.scrambledChars.Length > 0) return new string(o.scrambledChars);
					return "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
				default: return "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
			}
		}

		public override void EvaluateAndApply(TweenerCore<string, string, StringOptions> t, float eased)
		{
			string start = t.startValue ?? "";
			string end = t.endValue ?? "";
			bool rich = t.plugOptions.richTextEnabled;
			int endLen = VisibleLength(end, rich);
			if (eased < 0f) eased = 0f;
			if (eased > 1f) eased = 1f;
			int shown = (int)Math.Round(endLen * eased);
			string result = VisiblePrefix(end, shown, rich);
			if (t.plugOptions.scrambleMode != ScrambleMode.None)
			{
				string set = ScrambleSet(t.plugOptions);
				StringBuilder sb = new StringBuilder(result);
				for (int i = shown; i < endLen; i++) sb.Append(set[random.Next(set.Length)]);
				result = sb.ToString();
			}
			else
			{
				int startLen = VisibleLength(start, false);
				if (startLen > shown) result += start.Substring(Math.Min(shown, start.Length));
			}
			t.setter(result);
		}

		public override bool TryConvert(object value, out string result)
		{
			result = value == null ? null : value.ToString();
			return value != null;
		}
	}
}
