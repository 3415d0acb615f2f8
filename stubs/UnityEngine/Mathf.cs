// Stand-in for UnityEngine.Mathf.
namespace UnityEngine
{
    public struct Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            if (value < min)
                value = min;
            else if (value > max)
                value = max;
            return value;
        }

        public static int FloorToInt(float f)
        {
            return (int)System.Math.Floor(f);
        }
    }
}
