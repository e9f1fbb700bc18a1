/*
 * Handles "Image_mask" nodes by only building their children, so the override adds no component to
 * the mask node itself.
 */
using UnityEngine;
using Game.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>Image_mask</code>
	 * @since v3.5.2
	 * 
	 */	
	public class MaskBuilder : ContainerBuilder
	{
		public MaskBuilder() : base()
		{
		}
		
		public override string Identifier
		{
			get{ return "Image_mask";}
		}
		
		public override void Build(GameObject go, bool applyDeferred = true)
	    {
			BuildChildren(go);
		}
	}
}
