// Unity engine stand-in: an object of the scene and its components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public string tag = "Untagged";
        public bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            Engine.scene.Add(this);
        }

        public Component AddComponent(Type type)
        {
            // No check stops a second Transform here, which Unity refuses.
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

        public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

        public Component[] GetComponentsInChildren(Type type)
        {
            List<Component> found = components.FindAll(type.IsInstanceOfType);
            foreach (Transform child in transform.children)
                found.AddRange(child.gameObject.GetComponentsInChildren(type));
            return found.ToArray();
        }

        public void SetActiveRecursively(bool state)
        {
            active = state;
            foreach (Transform child in transform.children)
                child.gameObject.SetActiveRecursively(state);
        }

        // "/name" finds only an object at the root of the scene.
        public static GameObject Find(string name)
        {
            // An inner slash is not followed as a path here, unlike Unity.
            bool rootOnly = name.StartsWith("/");
            return Engine.scene.Find(go => go.active && go.name == name.TrimStart('/') && (!rootOnly || go.transform.parent == null));
        }
    }
}
