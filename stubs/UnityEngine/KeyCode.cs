// Stand-in for UnityEngine.KeyCode: the keys that src/ reads.
namespace UnityEngine
{
    public enum KeyCode
    {
        Escape = 27
    }
}
