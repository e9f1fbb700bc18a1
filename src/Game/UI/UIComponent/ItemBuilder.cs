/*
 * Matches "Container_item" nodes and overrides Build with an empty body, so building such a node
 * adds no component and runs nothing here.
 */
using UnityEngine;
using Game.UI;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>Container_item</code>
	 * @since v3.5.2
	 * 
	 */	
	public class ItemBuilder:ContainerBuilder
	{
		public ItemBuilder():base()
		{
		}
		
		public override string Identifier{
			get{ return "Container_item";}
		}
		
		public override void Build(GameObject go, bool applyDeferred = true)
		{

		}
	}
}
