// Stand-in for UnityEngine.AudioClip: a name and a length in seconds.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1;
    }
}
