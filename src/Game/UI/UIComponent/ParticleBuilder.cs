/*
 * Handles "Fx" nodes by adding a KParticle component on every Build call, without reading any
 * parameters.
 */
using UnityEngine;
using Game.UI;

namespace Game.UI.UIComponent
{
	/**
	 * <code>ParticleBuilder</code>
	 * @since v3.5.2
	 * 
	 */	
	public class ParticleBuilder : ComponentBuilder
	{
		public ParticleBuilder():base()
		{
		}

		public override string Identifier{
			get{ return "Fx";}
		}
		
		public override void Build(GameObject go, bool applyDeferred = true)
		{
            go.AddComponent<KParticle>();
		}
	}
}
