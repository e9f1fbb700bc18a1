/*
 * Adds a KScrollView to "ScrollView" nodes and sets its scroll direction from the node's
 * parameters.
 */
using UnityEngine;
using Game.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>ScrollView</code>
	 * @since v3.5.1
	 * 
	 */	
	public class ScrollViewBuilder : ContainerBuilder
	{
		public ScrollViewBuilder() : base()
		{
		}
		
		public const string PARAM_H="h";
				
		public override string Identifier
		{
			get{ return "ScrollView";}
		}
					
		protected override void AddComponent(GameObject go)
		{
			KScrollView scrollView = go.AddComponent<KScrollView>();
			// The "h" parameter selects horizontal scrolling, and any node without it scrolls
			// vertically.
			if (HasParam(PARAM_H))
			{
				scrollView.Direction = KScrollView.KScrollViewDirection.horizontal;
			}
			else
			{
				scrollView.Direction = KScrollView.KScrollViewDirection.vertical;
			}
			
		}
	
	}
}
