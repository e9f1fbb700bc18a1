// Stand-in for Unity's UnityEngine.Random (engine not available here): a pseudo-random
// source with Unity's ranges (int Range excludes max, float Range includes it).
namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_Rng = new System.Random();

		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)s_Rng.NextDouble();
		}

		public static int Range(int min, int max)
		{
			if (max <= min)
				return min;
			return s_Rng.Next(min, max);
		}
	}
}
