// Stand-in for UnityEngine.GUIStyle.
namespace UnityEngine
{
    [System.Serializable]
    public class GUIStyle
    {
        public int fontSize;
    }
}
