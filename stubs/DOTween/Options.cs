// Stand-in for DOTween's plug-in option structs (DG.Tweening.Plugins.Options; library not available here).
namespace DG.Tweening.Plugins.Options
{
	public struct FloatOptions
	{
	}

	public struct VectorOptions
	{
		public AxisConstraint axisConstraint;
		public bool snapping;
	}

	public struct ColorOptions
	{
		public bool alphaOnly;
	}

	public struct QuaternionOptions
	{
		public RotateMode rotateMode;
	}

	public struct NoOptions
	{
	}

	public struct StringOptions
	{
		public bool richTextEnabled;
		public ScrambleMode scrambleMode;
		public char[] scrambledChars;
	}
}
