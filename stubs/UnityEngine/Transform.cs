// Stand-in for UnityEngine.Transform: a plain world position (children don't follow), rotation
// and the hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal Transform parentT;
        internal List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentT; }
            set
            {
                bool was = gameObject.activeInHierarchy;
                if (parentT != null)
                    parentT.children.Remove(this);
                parentT = value;
                if (value != null)
                    value.children.Add(this);
                if (was != gameObject.activeInHierarchy)
                    Engine.Activate(gameObject, !was);
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException here, unlike Unity, which
        /// throws its own out-of-bounds exception.
        /// </summary>
        public Transform GetChild(int index)
        {
            return children[index];
        }
    }
}
