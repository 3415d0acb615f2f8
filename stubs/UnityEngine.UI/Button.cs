// Stand-in for UnityEngine.UI.Button: only enabled is used.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
    }
}
