// Stand-in for UnityEngine.UI.ScrollRect: only enabled is used.
namespace UnityEngine.UI
{
    public class ScrollRect : Behaviour
    {
    }
}
