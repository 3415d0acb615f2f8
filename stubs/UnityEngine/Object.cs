// Stand-in for UnityEngine.Object: names, Destroy at the end of the frame, Instantiate of a
// GameObject with its children and components, DontDestroyOnLoad and Unity's "fake null".
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static void Destroy(Object obj)
        {
            if (obj != null)
                Engine.destroyQueue.Add(obj);
        }

        /// <summary>
        /// Here only a GameObject can be copied, and any other Object fails the cast, unlike Unity,
        /// which also clones a component with its GameObject and returns the cloned component.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject clone = Copy((GameObject)original, null, copies);
            foreach (Object copy in copies.Values)
                Relink(copy, copies);
            clone.name = original.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            if (clone.activeInHierarchy)
                Engine.Activate(clone, true);
            return clone;
        }

        /// <summary>
        /// Here any object is marked as kept, unlike Unity, which keeps only root objects or
        /// components on root objects.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            Component component = target as Component;
            GameObject gameObject = component != null ? component.gameObject : (GameObject)target;
            gameObject.keep = true;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            // Every field is copied as it stands, including private unserialized ones, unlike
            // Unity, which copies only serialized fields into a clone.
            GameObject copy = (GameObject)original.MemberwiseClone();
            copy.keep = false;
            copy.inScene = true;
            copy.components = new List<Component>();
            copies[original] = copy;
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.go = copy;
                MonoBehaviour behaviour = clone as MonoBehaviour;
                if (behaviour != null)
                    behaviour.awoken = behaviour.started = false;
                copy.components.Add(clone);
                copies[component] = clone;
            }
            copy.trans = (Transform)copies[original.transform];
            copy.trans.children = new List<Transform>();
            copy.trans.parentT = parent;
            if (parent != null)
                parent.children.Add(copy.trans);
            Engine.Objects.Add(copy);
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.trans, copies);
            return copy;
        }

        // References to objects inside the copied hierarchy point at the copies; arrays are copied.
        static void Relink(Object copy, Dictionary<Object, Object> copies)
        {
            for (System.Type type = copy.GetType(); type != typeof(Object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(copy);
                    Object[] list = value as Object[];
                    if (list != null)
                    {
                        list = (Object[])list.Clone();
                        for (int i = 0; i < list.Length; i++)
                            list[i] = Copied(list[i], copies);
                        field.SetValue(copy, list);
                    }
                    else if (value is Object)
                        field.SetValue(copy, Copied((Object)value, copies));
                }
            }
        }

        static Object Copied(Object value, Dictionary<Object, Object> copies)
        {
            Object copy;
            if ((object)value != null && copies.TryGetValue(value, out copy))
                return copy;
            return value;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aGone = (object)a == null || a.destroyed;
            bool bGone = (object)b == null || b.destroyed;
            if (aGone || bGone)
                return aGone && bGone;
            return (object)a == (object)b;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return obj != null;
        }
    }
}
