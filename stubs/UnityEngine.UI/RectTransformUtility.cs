// Stand-in for Unity's UnityEngine.RectTransformUtility (engine not available here): screen point to
// RectTransform local point and containment tests. With no camera (overlay canvas) a screen point is a
// world point; with a camera the point is taken at the rect's depth in front of the camera.
namespace UnityEngine
{
	public static class RectTransformUtility
	{
		private static Vector3 ScreenToWorldOnRect(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			if (cam == null)
				return new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
			float depth = cam.WorldToScreenPoint(rect.position).z;
			return cam.ScreenToWorldPoint(new Vector3(screenPoint.x, screenPoint.y, depth));
		}

		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = Vector2.zero;
			if (rect == null) return false;
			Vector3 world = ScreenToWorldOnRect(rect, screenPoint, cam);
			Vector3 local = rect.InverseTransformPoint(world);
			localPoint = new Vector2(local.x, local.y);
			return true;
		}

		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			Vector2 local;
			if (!ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local)) return false;
			return rect.rect.Contains(local);
		}
	}
}
