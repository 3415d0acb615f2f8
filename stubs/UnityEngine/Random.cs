// Stand-in for UnityEngine.Random: integer ranges exclude max, float ranges include it.
namespace UnityEngine
{
    public class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return max <= min ? min : min + generator.Next(max - min);
        }

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }

        /// <summary>
        /// A seed gives System.Random's sequence, not the one Unity would give.
        /// </summary>
        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }
    }
}
