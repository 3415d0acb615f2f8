// Stand-in for UnityEngine.Collider2D: the pointer and 2D contacts test its box around the position.
namespace UnityEngine
{
    /// <summary>
    /// Boxes ignore offset, rotation and scale, unlike Unity's; the base class has zero size.
    /// </summary>
    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal virtual Vector2 HalfSize()
        {
            return new Vector2(0, 0);
        }

        public bool OverlapPoint(Vector2 point)
        {
            Vector2 half = HalfSize();
            return enabled && gameObject.activeInHierarchy
                && System.Math.Abs(point.x - transform.position.x) <= half.x
                && System.Math.Abs(point.y - transform.position.y) <= half.y;
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector2 half = HalfSize();
            Vector2 otherHalf = other.HalfSize();
            return System.Math.Abs(other.transform.position.x - transform.position.x) < half.x + otherHalf.x
                && System.Math.Abs(other.transform.position.y - transform.position.y) < half.y + otherHalf.y;
        }
    }
}
