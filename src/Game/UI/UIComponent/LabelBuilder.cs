/*
 * Builds a label node: it refreshes the node's parameters, then adds a StateText component unless
 * the "static" parameter is present.
 */
using UnityEngine;

namespace Game.UI.UIComponent
{
	/**
	 * <code>Label</code>
	 * @since v3.3
	 */	
	public class LabelBuilder : ComponentBuilder
	{
		public const string PARAM_STATIC = "static";
		
		public LabelBuilder() : base()
		{
		}
		
		public override string Identifier{
			get{ return "Label";}
		}
		
		public override void Build(GameObject go, bool applyDeferred = true)
		{
			RefreshParamList(go);

			if(!HasParam(PARAM_STATIC))
			{
				go.AddComponent<StateText>();
			}
		}
	}
}
