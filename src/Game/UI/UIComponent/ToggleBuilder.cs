/*
 * Adds a KToggle to "Toggle" nodes in the container's AddComponent step, but skips nodes that
 * already carry a Toggle component.
 */
using UnityEngine;
using Game.UI;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>Toggle</code>
	 * @since v3.5.2
	 * 
	 */	
	public class ToggleBuilder : ContainerBuilder
	{
		public ToggleBuilder() : base()
		{
		}
		
		public override string Identifier{
			get{ return "Toggle";}
		}
		
		protected override void AddComponent(GameObject go)
		{
			if(go.GetComponent<Toggle>() == null)
			{
				go.AddComponent<KToggle>();
			}
		}
	}
}
