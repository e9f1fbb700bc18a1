// Stand-in for Unity's coroutine types (engine not available here): Coroutine, YieldInstruction,
// WaitForSeconds, WaitForEndOfFrame, WaitForFixedUpdate, CustomYieldInstruction, AsyncOperation.
// The PlayerLoop resumes each coroutine when what it yielded is satisfied.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	public sealed class WaitForFixedUpdate : YieldInstruction
	{
	}

	// Yielded, it keeps the coroutine waiting while keepWaiting is true (checked once a frame).
	sealed class WaitForWWW : CustomYieldInstruction
	{
		readonly WWW m_WWW;
		public WaitForWWW(WWW www) { m_WWW = www; }
		public override bool keepWaiting { get { return m_WWW.keepWaiting; } }
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }
		public object Current { get { return null; } }
		public bool MoveNext() { return keepWaiting; }
		public void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal bool m_IsDone;
		internal bool m_AllowSceneActivation = true;

		public AsyncOperation() { }

		public bool isDone { get { return m_IsDone; } }

		public bool allowSceneActivation
		{
			get { return m_AllowSceneActivation; }
			set { m_AllowSceneActivation = value; }
		}

		internal void Complete()
		{
			m_IsDone = true;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal enum Wait { None, Frame, Seconds, FixedUpdate, EndOfFrame, Routine, Async }

		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal bool m_Done;
		internal Wait m_Wait;
		internal int m_WaitFrame;
		internal float m_WaitUntil;
		internal Coroutine m_WaitRoutine;
		internal AsyncOperation m_WaitAsync;
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		bool m_Running;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			m_Owner = owner;
			m_Routine = routine;
			m_Stack.Push(routine);
		}

		internal void Stop()
		{
			Finish();
		}

		void Finish()
		{
			if (m_Done) return;
			m_Done = true;
			m_Stack.Clear();
			m_Wait = Wait.None;
			if (m_Owner != null) m_Owner.m_Coroutines.Remove(this);
			PlayerLoop.s_Coroutines.Remove(this);
			// Those waiting on this one go on at once.
			foreach (Coroutine c in PlayerLoop.s_Coroutines.ToArray())
				if (c.m_Wait == Wait.Routine && c.m_WaitRoutine == this) c.Step();
		}

		// Whether what the coroutine waits on is satisfied, in the given phase of the frame.
		internal bool Ready(Wait phase)
		{
			if (m_Done || m_Running) return false;
			switch (m_Wait)
			{
				case Wait.Frame: return phase == Wait.Frame && Time.frameCount > m_WaitFrame;
				case Wait.Seconds: return phase == Wait.Frame && Time.frameCount > m_WaitFrame && Time.time >= m_WaitUntil;
				case Wait.FixedUpdate: return phase == Wait.FixedUpdate;
				case Wait.EndOfFrame: return phase == Wait.EndOfFrame;
				case Wait.Routine: return phase == Wait.Frame && (m_WaitRoutine == null || m_WaitRoutine.m_Done);
				case Wait.Async: return phase == Wait.Frame && (m_WaitAsync == null || m_WaitAsync.isDone);
			}
			return false;
		}

		// Runs the coroutine until it yields something to wait on, or ends.
		internal void Step()
		{
			if (m_Done || m_Running) return;
			m_Running = true;
			try
			{
				while (m_Stack.Count > 0)
				{
					if (m_Owner != null && m_Owner.m_Destroyed) { m_Stack.Clear(); break; }
					IEnumerator top = m_Stack.Peek();
					bool moved;
					try
					{
						moved = top.MoveNext();
					}
					catch (Exception e)
					{
						Debug.LogException(e, m_Owner);
						m_Stack.Clear();
						break;
					}
					if (m_Done) return;
					if (!moved)
					{
						m_Stack.Pop();
						continue;
					}
					object y = top.Current;
					// As in Unity 5, a WWW is no enumerator: the routine waits until it is done.
					if (y is WWW) y = new WaitForWWW((WWW)y);
					if (y is IEnumerator)
					{
						// A nested routine (or a custom yield instruction) runs in place.
						m_Stack.Push((IEnumerator)y);
						if (y is CustomYieldInstruction && ((CustomYieldInstruction)y).keepWaiting) { SetWait(Wait.Frame); return; }
						continue;
					}
					if (y is WaitForSeconds)
					{
						SetWait(Wait.Seconds);
						m_WaitUntil = Time.time + ((WaitForSeconds)y).m_Seconds;
					}
					else if (y is WaitForFixedUpdate) SetWait(Wait.FixedUpdate);
					else if (y is WaitForEndOfFrame) SetWait(Wait.EndOfFrame);
					else if (y is Coroutine)
					{
						SetWait(Wait.Routine);
						m_WaitRoutine = (Coroutine)y;
					}
					else if (y is AsyncOperation)
					{
						SetWait(Wait.Async);
						m_WaitAsync = (AsyncOperation)y;
					}
					else SetWait(Wait.Frame);
					return;
				}
			}
			finally
			{
				m_Running = false;
			}
			Finish();
		}

		void SetWait(Wait w)
		{
			m_Wait = w;
			// Yielded between frames (a host call), the next frame counts as the next one.
			m_WaitFrame = PlayerLoop.s_InFrame ? Time.frameCount : Time.frameCount - 1;
			m_WaitRoutine = null;
			m_WaitAsync = null;
		}
	}
}
