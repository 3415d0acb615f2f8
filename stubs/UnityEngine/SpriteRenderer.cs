// Stand-in for UnityEngine.SpriteRenderer: holds the sprite it would draw.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }
}
