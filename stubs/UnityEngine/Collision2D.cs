// Stand-in for UnityEngine.Collision2D: the other side of a contact.
namespace UnityEngine
{
    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject;

        public Collision2D(Collider2D other)
        {
            collider = other;
            gameObject = other.gameObject;
        }
    }
}
