// Stand-in for the engine's player loop (engine not available here): the host's part. RunFrame runs
// one frame the way Unity orders it: Start for new components, FixedUpdate, Update, coroutines,
// onAfterUpdate (DOTween), LateUpdate, onRebuild (UGUI), OnGUI, end-of-frame coroutines, deferred
// destroys and scene loads; then Time advances.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		// Every MonoBehaviour that has been woken (Awake ran) and is not destroyed, in wake order.
		static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> s_PendingDestroys = new List<KeyValuePair<Object, float>>();
		static readonly List<Action> s_FrameStartActions = new List<Action>();
		static readonly List<Action> s_EndOfFrameActions = new List<Action>();
		static float s_FixedTime;
		internal static bool s_InFrame;

		// After Update and the coroutines (DOTween advances its tweens here).
		public static event Action onAfterUpdate;
		// After LateUpdate (UGUI rebuilds dirty graphics here).
		public static event Action onRebuild;

		internal static void Register(MonoBehaviour b)
		{
			if (!s_Behaviours.Contains(b)) s_Behaviours.Add(b);
		}

		internal static void Unregister(MonoBehaviour b)
		{
			s_Behaviours.Remove(b);
		}

		internal static void QueueDestroy(Object obj, float delay)
		{
			s_PendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
		}

		// Work done at the start of the next frame (async loads completing).
		internal static void AtNextFrame(Action a) { s_FrameStartActions.Add(a); }

		// Work done at the end of this frame, before destroys (scene loads).
		internal static void AtEndOfFrame(Action a) { s_EndOfFrameActions.Add(a); }

		public static void RunFrames(int n)
		{
			for (int i = 0; i < n; i++) RunFrame();
		}

		public static void RunFrame()
		{
			s_InFrame = true;
			try { RunFrameInner(); }
			finally { s_InFrame = false; }
		}

		static void RunFrameInner()
		{
			Time.BeginFrame();

			if (s_FrameStartActions.Count > 0)
			{
				Action[] acts = s_FrameStartActions.ToArray();
				s_FrameStartActions.Clear();
				foreach (Action a in acts) Safe(a);
			}

			// Start, once, before the first Update of an enabled component on an active object.
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (b.m_Started || !b.isActiveAndEnabled) continue;
				b.m_Started = true;
				Messages.Call(b, "Start");
			}

			// FixedUpdate at the fixed rate (catching up with the end of this frame), then the
			// coroutines waiting for it.
			float fixedDt = Time.fixedDeltaTime > 0f ? Time.fixedDeltaTime : 0.02f;
			float frameEnd = Time.time + Time.deltaTime;
			while (s_FixedTime + fixedDt <= frameEnd + 1e-6f)
			{
				s_FixedTime += fixedDt;
				Time.s_InFixed = true;
				CallAll("FixedUpdate");
				Time.s_InFixed = false;
				ResumeCoroutines(Coroutine.Wait.FixedUpdate);
			}

			CallAll("Update");
			ResumeCoroutines(Coroutine.Wait.Frame);
			if (onAfterUpdate != null) Safe(onAfterUpdate);
			CallAll("LateUpdate");
			if (onRebuild != null) Safe(onRebuild);

			GUI.BeginFrame();
			CallAll("OnGUI");
			GUI.EndFrame();

			ResumeCoroutines(Coroutine.Wait.EndOfFrame);

			if (s_EndOfFrameActions.Count > 0)
			{
				Action[] acts = s_EndOfFrameActions.ToArray();
				s_EndOfFrameActions.Clear();
				foreach (Action a in acts) Safe(a);
			}

			// Deferred destroys whose time has come.
			for (int i = 0; i < s_PendingDestroys.Count; i++)
			{
				KeyValuePair<Object, float> p = s_PendingDestroys[i];
				if (p.Value > Time.time + 1e-6f) continue;
				s_PendingDestroys.RemoveAt(i--);
				if (p.Key != null) Safe(p.Key.DestroyNow);
			}

			Input.EndFrame();
			Time.EndFrame();
		}

		static void Safe(Action a)
		{
			try { a(); }
			catch (Exception e) { Debug.LogException(e); }
		}

		static void CallAll(string message)
		{
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (!b.m_Started || !b.isActiveAndEnabled) continue;
				Messages.Call(b, message);
			}
		}

		static void ResumeCoroutines(Coroutine.Wait phase)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (c.Ready(phase)) c.Step();
		}

		// Sends OnApplicationPause(paused) to every active MonoBehaviour, as the device does.
		public static void SendApplicationPause(bool paused)
		{
			foreach (MonoBehaviour b in s_Behaviours.ToArray())
			{
				if (b.m_Destroyed || !b.gameObject.activeInHierarchy) continue;
				System.Reflection.MethodInfo m = Messages.FindForArg(b.GetType(), "OnApplicationPause", paused);
				if (m != null) Messages.Invoke(b, m, m.GetParameters().Length == 0 ? null : new object[] { paused });
			}
		}

	}
}
