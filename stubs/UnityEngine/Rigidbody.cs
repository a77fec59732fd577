// Stand-in for the Unity engine, which cannot run here: a body's motion, which no physics moves.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
    }
}
