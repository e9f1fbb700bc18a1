/*
 * Gives "ScrollPage" nodes a KScrollPage component in the container's AddComponent step, without
 * reading any parameters.
 */
using UnityEngine;
using Game.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>ScrollPage</code>
	 * @since v3.5.2
	 * 
	 */	
	public class ScrollPageBuilder : ContainerBuilder
	{
		public ScrollPageBuilder() : base()
		{
		}

		public override string Identifier
		{
			get{ return "ScrollPage";}
		}
		
	    protected override void AddComponent(GameObject go)
		{
			go.AddComponent<KScrollPage>();
		}

	}
}
