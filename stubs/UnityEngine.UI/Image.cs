// Stand-in for UnityEngine.UI.Image: only enabled is used.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
    }
}
