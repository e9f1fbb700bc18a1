// Stand-in for Unity's UnityEngine.EventSystems.UIBehaviour (engine not available here): the base of
// every UGUI component; its message methods are protected virtuals that the engine stand-in calls by name.
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void Awake() { }
		protected virtual void OnEnable() { }
		protected virtual void Start() { }
		protected virtual void OnDisable() { }
		protected virtual void OnDestroy() { }

		public virtual bool IsActive()
		{
			return this != null && enabled && gameObject.activeInHierarchy;
		}

		protected virtual void OnRectTransformDimensionsChange() { }
		protected virtual void OnTransformParentChanged() { }
		protected virtual void OnCanvasGroupChanged() { }
		protected virtual void OnCanvasHierarchyChanged() { }

		internal void CanvasGroupChanged() { OnCanvasGroupChanged(); }

		/// <summary>True once the component is destroyed (a destroyed object compares equal to null).</summary>
		public bool IsDestroyed()
		{
			return this == null;
		}
	}
}
