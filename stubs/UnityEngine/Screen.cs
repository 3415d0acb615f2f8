// Stand-in for UnityEngine.Screen: a 720 by 1280 portrait screen unless the host sets another.
namespace UnityEngine
{
    public class Screen
    {
        public static int width = 720;
        public static int height = 1280;
    }
}
