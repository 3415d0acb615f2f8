// Stand-in for UnityEngine.BoxCollider2D: a box of size (1 by 1 by default) centred on the position.
namespace UnityEngine
{
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 HalfSize()
        {
            return new Vector2(size.x / 2, size.y / 2);
        }
    }
}
