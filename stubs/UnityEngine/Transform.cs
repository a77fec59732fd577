// Unity engine stand-in: an object's pose and its place in the hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        /// <summary>
        /// Moving a parent leaves its children's positions as they were in this stub, unlike Unity.
        /// </summary>
        public Vector3 position;
        public Vector3 localEulerAngles;
        internal List<Transform> children = new List<Transform>();
        private Transform parentTransform;

        /// <summary>
        /// This rotation only wraps localEulerAngles and ignores any parent, unlike Unity, where
        /// rotation is the world rotation.
        /// </summary>
        public Quaternion rotation
        {
            get { return Quaternion.Euler(localEulerAngles); }
            set { localEulerAngles = value.eulerAngles; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
            }
        }

        // The engine turns a point by z, then x, then y (left-handed, y up); this undoes that.
        public Vector3 InverseTransformPoint(Vector3 point)
        {
            Vector3 p = point - position;
            Turn(ref p.z, ref p.x, -localEulerAngles.y);
            Turn(ref p.y, ref p.z, -localEulerAngles.x);
            Turn(ref p.x, ref p.y, -localEulerAngles.z);
            return p;
        }

        private static void Turn(ref float a, ref float b, float degrees)
        {
            double radians = degrees * Math.PI / 180;
            float turnedA = (float)(a * Math.Cos(radians) - b * Math.Sin(radians));
            b = (float)(a * Math.Sin(radians) + b * Math.Cos(radians));
            a = turnedA;
        }
    }
}
