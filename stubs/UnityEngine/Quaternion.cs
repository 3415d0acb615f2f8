// Stand-in for UnityEngine.Quaternion: only the identity rotation is used.
namespace UnityEngine
{
    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }
}
