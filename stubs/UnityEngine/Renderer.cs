// Stand-in for UnityEngine.Renderer: draws nothing, can be enabled.
namespace UnityEngine
{
    public class Renderer : Behaviour
    {
    }
}
