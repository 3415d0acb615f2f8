// Stand-in for UnityEngine.Rigidbody2D: its object's colliders take part in 2D contacts.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
    }
}
