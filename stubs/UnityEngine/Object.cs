// Unity engine stand-in: the base of every engine object.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private bool destroyed;
        private string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        // As in the engine, a destroyed object counts as null.
        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

        public static void Destroy(Object o)
        {
            // Destroyed at once here; Unity waits until the frame's updates end.
            o.destroyed = true;
            Engine.scene.Remove(o as GameObject);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // A bare copy: Unity would also clone components and children.
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Component> found = new List<Component>();
            foreach (GameObject go in Engine.scene)
                if (go.active) found.AddRange(go.components.FindAll(type.IsInstanceOfType));
            Array result = Array.CreateInstance(type, found.Count);
            ((System.Collections.ICollection)found).CopyTo(result, 0);
            return (Object[])result;
        }
    }
}
