// Stand-in for UnityEngine.BoxCollider (3D): only the pointer tests it.
namespace UnityEngine
{
    public class BoxCollider : Behaviour
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Contains(Vector2 point)
        {
            return enabled && System.Math.Abs(point.x - transform.position.x) <= size.x / 2
                && System.Math.Abs(point.y - transform.position.y) <= size.y / 2;
        }
    }
}
