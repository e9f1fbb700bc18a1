// Stand-in for Unity's UnityEngine.UI.CanvasUpdateRegistry, CanvasUpdate and ICanvasElement (engine not
// available here): elements queued for layout or graphic rebuild are rebuilt once per frame from
// PlayerLoop.onRebuild (subscribed when the first element is queued): first the layout queue
// (Prelayout, Layout, PostLayout), then the graphic queue (PreRender, LatePreRender).
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	/// <summary>
	/// Each frame, both queues are swapped for fresh lists before they run. An element queued
	/// during a pass therefore waits for the next frame.
	/// </summary>
	public enum CanvasUpdate
	{
		Prelayout = 0,
		Layout = 1,
		PostLayout = 2,
		PreRender = 3,
		LatePreRender = 4,
		MaxUpdateValue = 5
	}

	public interface ICanvasElement
	{
		void Rebuild(CanvasUpdate executing);
		Transform transform { get; }
		void LayoutComplete();
		void GraphicUpdateComplete();
		bool IsDestroyed();
	}

	public class CanvasUpdateRegistry
	{
		private static List<ICanvasElement> s_LayoutQueue = new List<ICanvasElement>();
		private static List<ICanvasElement> s_GraphicQueue = new List<ICanvasElement>();
		private static bool s_PerformingLayoutUpdate;
		private static bool s_PerformingGraphicUpdate;

		protected CanvasUpdateRegistry() { }

		private static void Subscribe()
		{
			PlayerLoop.onRebuild -= PerformUpdate;
			PlayerLoop.onRebuild += PerformUpdate;
		}

		public static bool TryRegisterCanvasElementForLayoutRebuild(ICanvasElement element)
		{
			if (element == null || s_LayoutQueue.Contains(element)) return false;
			s_LayoutQueue.Add(element);
			Subscribe();
			return true;
		}

		public static void RegisterCanvasElementForGraphicRebuild(ICanvasElement element)
		{
			TryRegisterCanvasElementForGraphicRebuild(element);
		}

		/// <summary>
		/// Queuing while the graphic pass runs succeeds here and runs on the next frame, unlike
		/// Unity, which logs an error and returns false.
		/// </summary>
		public static bool TryRegisterCanvasElementForGraphicRebuild(ICanvasElement element)
		{
			if (element == null || s_GraphicQueue.Contains(element)) return false;
			s_GraphicQueue.Add(element);
			Subscribe();
			return true;
		}

		public static void UnRegisterCanvasElementForRebuild(ICanvasElement element)
		{
			s_LayoutQueue.Remove(element);
			s_GraphicQueue.Remove(element);
		}

		public static bool IsRebuildingLayout() { return s_PerformingLayoutUpdate; }

		public static bool IsRebuildingGraphics() { return s_PerformingGraphicUpdate; }

		private static bool Alive(ICanvasElement e)
		{
			return e != null && !e.IsDestroyed();
		}

		private static int ParentCount(ICanvasElement e)
		{
			int count = 0;
			Transform t = e.transform;
			if (t == null) return 0;
			t = t.parent;
			while (t != null) { count++; t = t.parent; }
			return count;
		}

		/// <summary>Runs the queued layout and graphic rebuilds (called by the player loop each frame).</summary>
		private static void PerformUpdate()
		{
			List<ICanvasElement> layout = s_LayoutQueue;
			s_LayoutQueue = new List<ICanvasElement>();
			layout.RemoveAll(e => !Alive(e));
			layout.Sort((a, b) => ParentCount(a).CompareTo(ParentCount(b)));
			s_PerformingLayoutUpdate = true;
			try
			{
				for (int u = (int)CanvasUpdate.Prelayout; u <= (int)CanvasUpdate.PostLayout; u++)
				{
					foreach (ICanvasElement e in layout)
						Run(e, (CanvasUpdate)u);
				}
				foreach (ICanvasElement e in layout)
					if (Alive(e)) e.LayoutComplete();
			}
			finally
			{
				s_PerformingLayoutUpdate = false;
			}

			List<ICanvasElement> graphics = s_GraphicQueue;
			s_GraphicQueue = new List<ICanvasElement>();
			// No clipping pass runs between the layout and graphic passes here, unlike Unity,
			// which culls its registered clippers at this point.
			s_PerformingGraphicUpdate = true;
			try
			{
				for (int u = (int)CanvasUpdate.PreRender; u < (int)CanvasUpdate.MaxUpdateValue; u++)
				{
					foreach (ICanvasElement e in graphics)
						Run(e, (CanvasUpdate)u);
				}
				foreach (ICanvasElement e in graphics)
					if (Alive(e)) e.GraphicUpdateComplete();
			}
			finally
			{
				s_PerformingGraphicUpdate = false;
			}
		}

		private static void Run(ICanvasElement e, CanvasUpdate u)
		{
			if (!Alive(e)) return;
			try
			{
				e.Rebuild(u);
			}
			catch (Exception ex)
			{
				Debug.LogException(ex);
			}
		}
	}
}
