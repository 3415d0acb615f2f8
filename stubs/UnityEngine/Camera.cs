// Stand-in for UnityEngine.Camera: an orthographic camera of size 5 looking along +z; main is the
// first enabled camera in the scene.
namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity, main ignores the MainCamera tag and takes the first enabled, active camera,
    /// and both conversions assume an orthographic, unrotated camera whatever its settings.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        float fixedAspect;

        public static Camera main
        {
            get
            {
                foreach (GameObject gameObject in Engine.Objects)
                {
                    Camera camera = gameObject.GetComponent<Camera>();
                    if (camera != null && camera.enabled && gameObject.activeInHierarchy)
                        return camera;
                }
                return null;
            }
        }

        public float aspect
        {
            get { return fixedAspect > 0 ? fixedAspect : (float)Screen.width / Screen.height; }
            set { fixedAspect = value; }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(eye.x + (position.x / Screen.width - 0.5f) * 2 * orthographicSize * aspect,
                               eye.y + (position.y / Screen.height - 0.5f) * 2 * orthographicSize,
                               eye.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 eye = transform.position;
            return new Vector3(((position.x - eye.x) / (2 * orthographicSize * aspect) + 0.5f) * Screen.width,
                               ((position.y - eye.y) / (2 * orthographicSize) + 0.5f) * Screen.height,
                               position.z - eye.z);
        }
    }
}
