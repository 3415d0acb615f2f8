// Stand-in for UnityEngine.Sprite: an image known by its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
