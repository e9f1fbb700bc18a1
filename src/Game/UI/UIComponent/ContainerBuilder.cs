using UnityEngine;

namespace Game.UI.UIComponent
{
	/**
	 * <code>Container</code>
	 * Builds the children by their own builders, then adds its component.
	 */
	public class ContainerBuilder : ComponentBuilder
	{
		public ContainerBuilder() : base()
		{
		}

		public override string Identifier
		{
			get { return "Container"; }
		}

		/// <summary>
		/// An object not active in the hierarchy gets a KDeferredComponent instead, whose Awake
		/// builds it (applyDeferred false) once it is shown. Children are built before the
		/// component is added, so its Awake finds them built (KToggleGroup looks for KToggles,
		/// KProgressBar for its StateImage).
		/// </summary>
		public override void Build(GameObject go, bool applyDeferred = true)
		{
			if (applyDeferred && !go.activeInHierarchy)
			{
				if (go.GetComponent<KDeferredComponent>() == null)
				{
					go.AddComponent<KDeferredComponent>();
				}
				return;
			}

			RefreshParamList(go);
			BuildChildren(go);
			AddComponent(go);
		}

		protected virtual void AddComponent(GameObject go)
		{
			if (go.GetComponent<KContainer>() == null)
			{
				go.AddComponent<KContainer>();
			}
		}

		/// <summary>
		/// The children are listed first, so objects added while building are not built here.
		/// </summary>
		protected void BuildChildren(GameObject go)
		{
			Transform parent = go.transform;
			GameObject[] children = new GameObject[parent.childCount];
			for (int i = 0; i < children.Length; i++)
			{
				children[i] = parent.GetChild(i).gameObject;
			}
			for (int i = 0; i < children.Length; i++)
			{
				GetBuilder(children[i].name).Build(children[i], true);
			}
		}
	}
}
