// Stand-in for UnityEngine.Behaviour: a component that can be enabled; a script hears OnEnable/OnDisable.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value)
                    return;
                on = value;
                MonoBehaviour behaviour = this as MonoBehaviour;
                if (behaviour != null && behaviour.awoken && gameObject.activeInHierarchy)
                    Engine.Call(behaviour, value ? "OnEnable" : "OnDisable", null);
            }
        }
    }
}
