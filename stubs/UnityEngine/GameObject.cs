// Stand-in for UnityEngine.GameObject: activation, components, SendMessage and Find.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal Transform trans;
        internal bool active = true;
        internal bool inScene = true;
        internal bool keep;
        public int layer;

        public GameObject(string name)
        {
            this.name = name;
            Engine.Objects.Add(this);
            trans = AddComponent<Transform>();
        }

        public Transform transform
        {
            get { return trans; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (trans.parentT == null || trans.parentT.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy)
                Engine.Activate(this, value);
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
                if (component is T)
                    return (T)(object)component;
            return default(T);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = trans; t != null; t = t.parent)
            {
                T component = t.gameObject.GetComponent<T>();
                if (component != null)
                    return component;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.go = this;
            Engine.Serialize(component);
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null && inScene && activeInHierarchy)
            {
                behaviour.awoken = true;
                Engine.Call(behaviour, "Awake", null);
                if (behaviour.enabled)
                    Engine.Call(behaviour, "OnEnable", null);
            }
            return component;
        }

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null);
        }

        public void SendMessage(string methodName, object value)
        {
            if (!Engine.Send(this, methodName, value, false))
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        /// <summary>
        /// Here a name only matches an object's whole name, so a path of parent and child joined by
        /// a slash finds nothing, unlike Unity, which follows such a path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject gameObject in Engine.Objects)
                if (gameObject.name == name && gameObject.activeInHierarchy)
                    return gameObject;
            return null;
        }
    }
}
