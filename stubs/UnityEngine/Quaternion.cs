// Stand-in for UnityEngine.Quaternion: only the identity rotation is used.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity
        {
            get { Quaternion q = new Quaternion(); q.w = 1; return q; }
        }
    }
}
