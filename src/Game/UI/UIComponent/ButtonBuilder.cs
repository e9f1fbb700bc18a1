using UnityEngine;

namespace Game.UI.UIComponent
{
	/**
	 * <code>Button</code>
	 * @since v3.3
	 * 
	 */	
	public class ButtonBuilder : ContainerBuilder
	{
		public const string PARAM_SHRINK = "shrink";
		
		public ButtonBuilder() : base()
		{
		}

		public override string Identifier
		{
			get{ return "Button";}
		}


		/// <summary>
		/// Choice order: the shrink param wins, then single-state buttons get KScaleButton, and
		/// everything else gets KButton.
		/// </summary>
		protected override void AddComponent(GameObject go)
		{
			if (this.HasParam(PARAM_SHRINK))
			{
				go.AddComponent<KShrinkableButton>();
			}
			else if (isSingleStateButton(go))
			{
				go.AddComponent<KScaleButton>();
			}
			else
			{
				go.AddComponent<KButton>();
			}
		}

		/// <summary>
		/// 判断是否是单一状态的按钮
		/// 没有按下态的按钮是单一状态按钮
		/// </summary>
		/// <returns><c>true</c> if this instance is single state button the specified go; otherwise, <c>false</c>.</returns>
		/// <param name="go">Go.</param>
		private bool isSingleStateButton(GameObject go)
		{
			// Includes inactive children and the object itself. The match is case-sensitive, so
			// "Down" does not count.
			Transform[] childs = go.GetComponentsInChildren<Transform>(true);
			for(int i = 0; i < childs.Length; ++i)
			{
				if(childs[i].name.Contains("down"))
				{
					return false;
				}
			}
			return true;
		}
	}
}
