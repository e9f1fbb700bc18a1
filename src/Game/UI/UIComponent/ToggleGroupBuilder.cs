/*
 * Gives "ToggleGroup" nodes a KToggleGroup component in the container's AddComponent step,
 * unconditionally and without reading parameters.
 */
using UnityEngine;
using Game.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>ToggleGroup</code>
	 * @since v3.5.2
	 * 
	 */	
	public class ToggleGroupBuilder : ContainerBuilder
	{
		public ToggleGroupBuilder() : base()
		{
		}
		
		public override string Identifier
		{
			get{ return "ToggleGroup";}
		}
		
		protected override void AddComponent(GameObject go)
		{
			go.AddComponent<KToggleGroup>();
		}
	}
}
