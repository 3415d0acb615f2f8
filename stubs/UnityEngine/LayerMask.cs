// Stand-in for UnityEngine.LayerMask: one bit per layer.
namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;
    }
}
