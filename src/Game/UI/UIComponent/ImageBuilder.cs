/*
 * Builds an image node: it refreshes the node's parameters, then adds a StateImage component
 * unless the "static" parameter is present, which leaves static images plain.
 */
using UnityEngine;
using Game.UI;
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>Image</code>
	 * @since v3.3
	 * 
	 */	
	public class ImageBuilder : ComponentBuilder
	{
		public const string PARAM_STATIC = "static";
		
		public ImageBuilder() : base()
		{
		}
		
		public override string Identifier{
			get{ return "Image";}
		}
		
		public override void Build(GameObject go, bool applyDeferred = true)
		{
			RefreshParamList(go);
			if(!HasParam(PARAM_STATIC))
			{
				go.AddComponent<StateImage>();
			}
		}
	}
}
