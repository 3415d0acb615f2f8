// Stand-in for UnityEngine.Application: scene loads through the build list, Quit and OpenURL.
namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, OpenURL only stores the URL; Quit only sets a flag.
    /// </summary>
    public class Application
    {
        public static int loadedLevel;
        public static string loadedLevelName = "";
        public static string bundleIdentifier = "com.example.hospital";

        public static void LoadLevel(int index)
        {
            Engine.Load(Engine.Scenes[index]);
        }

        public static void LoadLevel(string name)
        {
            Engine.Load(name);
        }

        public static void Quit()
        {
            Engine.QuitAsked = true;
        }

        public static void OpenURL(string url)
        {
            Engine.LastUrl = url;
        }
    }
}
