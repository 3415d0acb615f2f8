// Stand-in for UnityEngine.Time, advanced by Engine.Step.
namespace UnityEngine
{
    public class Time
    {
        public static float time;
        public static float deltaTime;
        public static float timeScale = 1;
    }
}
