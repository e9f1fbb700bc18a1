// Stand-in for DOTween's DG.Tweening.DOTween static API and its tween manager (library not available here).
// Tweens are advanced once a frame from UnityEngine.PlayerLoop.onAfterUpdate (subscribed when the first tween
// is created), by Time.deltaTime.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
	public class DOTween
	{
		public static Ease defaultEaseType = Ease.OutQuad;
		public static float defaultEaseOvershootOrAmplitude = 1.70158f;
		public static float defaultEasePeriod = 0f;

		static readonly List<Tween> tweens = new List<Tween>();

		/// <summary>Subscribes the manager to the player loop exactly once (safe to call again after a host reset).</summary>
		static void Hook()
		{
			PlayerLoop.onAfterUpdate -= Update;
			PlayerLoop.onAfterUpdate += Update;
		}

		internal static void AddActiveTween(Tween t)
		{
			Hook();
			tweens.Add(t);
		}

		/// <summary>One frame of the manager: advances every playing root tween.</summary>
		static void Update()
		{
			if (tweens.Count == 0) return;
			float dt = Time.deltaTime;
			Tween[] snapshot = tweens.ToArray();
			for (int i = 0; i < snapshot.Length; i++)
			{
				Tween t = snapshot[i];
				if (!t.active || t.sequenceParent != null) continue;
				if (TargetDestroyed(t))
				{
					// Safe mode: a tween whose target object was destroyed is killed silently.
					t.active = false;
					t.isPlaying = false;
					continue;
				}
				if (!t.isPlaying) continue;
				try
				{
					t.Advance(dt);
				}
				catch (Exception e)
				{
					Debug.LogWarning("DOTween: a tween was killed after an error in its update: " + e.Message);
					t.Despawn();
				}
			}
			tweens.RemoveAll(x => !x.active || x.sequenceParent != null);
		}

		static bool TargetDestroyed(Tween t)
		{
			UnityEngine.Object o = t.target as UnityEngine.Object;
			return t.target is UnityEngine.Object && o == null;
		}

		static bool Matches(Tween t, object targetOrId)
		{
			if (!t.active || t.sequenceParent != null) return false;
			if (targetOrId == null) return false;
			// Only the tween's target is compared, by reference. DOTween's Kill also matches
			// tweens whose id equals targetOrId, but this stub never looks at an id.
			return ReferenceEquals(t.target, targetOrId);
		}

		internal static List<Tween> Filter(object targetOrId)
		{
			List<Tween> result = new List<Tween>();
			for (int i = 0; i < tweens.Count; i++)
			{
				if (Matches(tweens[i], targetOrId)) result.Add(tweens[i]);
			}
			return result;
		}

		internal static TweenerCore<T1, T2, TPlugOptions> ApplyTo<T1, T2, TPlugOptions>(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration, ABSTweenPlugin<T1, T2, TPlugOptions> plugin) where TPlugOptions : struct
		{
			TweenerCore<T1, T2, TPlugOptions> t = new TweenerCore<T1, T2, TPlugOptions>();
			t.getter = getter;
			t.setter = setter;
			t.endValue = endValue;
			t.duration = duration;
			t.tweenPlugin = plugin;
			AddActiveTween(t);
			return t;
		}

		internal static ActionTweener ApplyAction(float duration, Action startup, Action<float> apply)
		{
			ActionTweener t = new ActionTweener();
			t.duration = duration;
			t.startup = startup;
			t.apply = apply;
			AddActiveTween(t);
			return t;
		}

		public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			return ApplyTo(getter, setter, endValue, duration, FloatPlugin.Instance);
		}

		public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
		{
			return ApplyTo(getter, setter, endValue, duration, VectorPlugin.Instance);
		}

		public static TweenerCore<Color, Color, ColorOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
		{
			return ApplyTo(getter, setter, endValue, duration, ColorPlugin.Instance);
		}

		public static TweenerCore<Color, Color, ColorOptions> ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
		{
			TweenerCore<Color, Color, ColorOptions> t = ApplyTo(getter, setter, new Color(0f, 0f, 0f, endValue), duration, ColorPlugin.Instance);
			t.plugOptions.alphaOnly = true;
			return t;
		}

		public static Sequence Sequence()
		{
			Sequence s = new Sequence();
			AddActiveTween(s);
			return s;
		}

		/// <summary>Kills the tweens whose target is targetOrId; returns how many.</summary>
		public static int Kill(object targetOrId, bool complete = false)
		{
			List<Tween> list = Filter(targetOrId);
			foreach (Tween t in list) t.Kill(complete);
			return list.Count;
		}
	}
}
