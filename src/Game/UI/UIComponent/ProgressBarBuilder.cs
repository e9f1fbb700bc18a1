/*
 * Gives "ProgressBar" nodes a KProgressBar component in the container's AddComponent step, without
 * reading any parameters.
 */
using UnityEngine;
using Game.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>ProgressBar</code>
	 * @since v3.5.2
	 * 
	 */	
	public class ProgressBarBuilder : ContainerBuilder
	{
		public ProgressBarBuilder() : base()
		{
		}

		public override string Identifier
		{
			get{ return "ProgressBar";}
		}
		
		protected override void AddComponent(GameObject go)
		{
		    go.AddComponent<KProgressBar>();
		}
	}
}
