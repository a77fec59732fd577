// Unity engine stand-in: a finger on the screen.
namespace UnityEngine
{
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }
}
