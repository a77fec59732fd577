// Stand-in for the Unity engine, which cannot run here: a finger on the screen.
namespace UnityEngine
{
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 deltaPosition;
    }
}
