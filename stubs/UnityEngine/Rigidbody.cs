// Unity engine stand-in: a body's motion, which no physics moves.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
    }
}
