// Stand-in for UnityEngine.GUI: a label is recorded in Engine.Labels for the frame.
namespace UnityEngine
{
    public class GUI
    {
        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Labels.Add(text);
        }
    }
}
