/*
 * Shows a fraction by scaling the child "bar" image horizontally to Value, clamped to 0..1;
 * Percent converts to and from Value in hundredths.
 */
using UnityEngine;

namespace Game.UI.UIComponent
{
	public class KProgressBar : KContainer
	{
		StateImage _bar;
		private float _value = 1f;

		protected override void Awake()
		{
			CreateChildren();
		}
		void CreateChildren()
		{
			_bar = this.GetChildComponent<StateImage>("bar");
		}

		public int Percent
		{
			get
			{
				// Rounded, so a Value of 0.456 reads as 46.
				return Mathf.RoundToInt(_value * 100);
			}
			set
			{
				Value = value / 100f;
			}
		}

		public float Value
		{
			get
			{
				return _value;
			}
			set
			{
				if (_value != value)
				{
					_value = Mathf.Clamp01(value);
					_bar.Scale = new Vector3(_value, 1f, 1f);
                    _bar.Align();
                }
			}
		}
	}
}
