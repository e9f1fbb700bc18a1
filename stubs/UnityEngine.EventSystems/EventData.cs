// Stand-in for Unity's UnityEngine.EventSystems event data (AbstractEventData, BaseEventData,
// PointerEventData, AxisEventData, RaycastResult) (engine not available here): plain data
// records filled by the host or tests and read by the handlers.
namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Event records that handlers read. The BaseEventData constructor ignores its EventSystem
	/// argument, unlike Unity, which keeps it for currentInputModule and selectedObject. Setting
	/// pointerPress here does not store the previous press in lastPress, as Unity's setter does.
	/// </summary>
	public abstract class AbstractEventData
	{
		protected bool m_Used;

		public virtual void Reset() { m_Used = false; }
		public virtual void Use() { m_Used = true; }
		public virtual bool used { get { return m_Used; } }
	}

	public class BaseEventData : AbstractEventData
	{
		public BaseEventData(EventSystem eventSystem)
		{
		}
	}

	public class AxisEventData : BaseEventData
	{
		public AxisEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}
	}

	public struct RaycastResult
	{
		private GameObject m_GameObject;

		public GameObject gameObject
		{
			get { return m_GameObject; }
			set { m_GameObject = value; }
		}

		public BaseRaycaster module;
	}

	public class PointerEventData : BaseEventData
	{
		public enum InputButton
		{
			Left = 0,
			Right = 1,
			Middle = 2
		}

		private GameObject m_PointerPress;
		public RaycastResult pointerCurrentRaycast { get; set; }
		public RaycastResult pointerPressRaycast { get; set; }
		public Vector2 position { get; set; }
		public Vector2 scrollDelta { get; set; }
		public bool dragging { get; set; }
		public InputButton button { get; set; }

		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
			position = Vector2.zero;
			scrollDelta = Vector2.zero;
			dragging = false;
			button = InputButton.Left;
		}

		public Camera enterEventCamera
		{
			get { return pointerCurrentRaycast.module == null ? null : pointerCurrentRaycast.module.eventCamera; }
		}

		public Camera pressEventCamera
		{
			get { return pointerPressRaycast.module == null ? null : pointerPressRaycast.module.eventCamera; }
		}

		public GameObject pointerPress
		{
			get { return m_PointerPress; }
			set
			{
				if (m_PointerPress == value) return;
				m_PointerPress = value;
			}
		}
	}
}
