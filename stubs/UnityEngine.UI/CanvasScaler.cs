// Stand-in for Unity's UnityEngine.UI.CanvasScaler (engine not available here): sets its Canvas's
// scaleFactor each frame (constant, or from Screen size against referenceResolution).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	/// <summary>
	/// Sets its root Canvas's scale when enabled and on every Update. Disabling does not reset the
	/// scale to 1, unlike Unity, which resets it on OnDisable. ConstantPhysicalSize keeps the
	/// constant scaleFactor here, while Unity derives the scale from Screen.dpi.
	/// </summary>
	[RequireComponent(typeof(Canvas))]
	[ExecuteInEditMode]
	[AddComponentMenu("Layout/Canvas Scaler", 101)]
	public class CanvasScaler : UIBehaviour
	{
		public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
		public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

		[SerializeField] private ScaleMode m_UiScaleMode = ScaleMode.ConstantPixelSize;
		[SerializeField] protected float m_ReferencePixelsPerUnit = 100;
		[SerializeField] protected float m_ScaleFactor = 1;
		[SerializeField] protected Vector2 m_ReferenceResolution = new Vector2(800, 600);
		[SerializeField] protected ScreenMatchMode m_ScreenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
		[Range(0, 1)] [SerializeField] protected float m_MatchWidthOrHeight = 0;

		private Canvas m_Canvas;

		protected CanvasScaler() { }

		protected override void OnEnable()
		{
			base.OnEnable();
			m_Canvas = GetComponent<Canvas>();
			Handle();
		}

		protected virtual void Update()
		{
			Handle();
		}

		protected virtual void Handle()
		{
			if (m_Canvas == null || !m_Canvas.isRootCanvas) return;
			// A world-space canvas is left untouched here, unlike Unity, which sets its
			// pixels-per-unit values instead.
			if (m_Canvas.renderMode == RenderMode.WorldSpace) return;
			float scale = m_ScaleFactor;
			if (m_UiScaleMode == ScaleMode.ScaleWithScreenSize && m_ReferenceResolution.x > 0 && m_ReferenceResolution.y > 0)
			{
				Vector2 screenSize = new Vector2(Screen.width, Screen.height);
				switch (m_ScreenMatchMode)
				{
					case ScreenMatchMode.MatchWidthOrHeight:
						{
							float logWidth = Mathf.Log(screenSize.x / m_ReferenceResolution.x, 2);
							float logHeight = Mathf.Log(screenSize.y / m_ReferenceResolution.y, 2);
							float logWeightedAverage = Mathf.Lerp(logWidth, logHeight, m_MatchWidthOrHeight);
							scale = Mathf.Pow(2, logWeightedAverage);
							break;
						}
					case ScreenMatchMode.Expand:
						scale = Mathf.Min(screenSize.x / m_ReferenceResolution.x, screenSize.y / m_ReferenceResolution.y);
						break;
					case ScreenMatchMode.Shrink:
						scale = Mathf.Max(screenSize.x / m_ReferenceResolution.x, screenSize.y / m_ReferenceResolution.y);
						break;
				}
			}
			m_Canvas.scaleFactor = scale;
			m_Canvas.referencePixelsPerUnit = m_ReferencePixelsPerUnit;
		}
	}
}
