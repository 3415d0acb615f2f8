// Stand-in for UnityEngine.SerializeField: a private field that the scene sets.
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
