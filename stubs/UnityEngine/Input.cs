// Unity engine stand-in: the touches, as the player or a test sets them.
namespace UnityEngine
{
    public static class Input
    {
        public static Touch[] touches = new Touch[0];

        public static int touchCount { get { return touches.Length; } }
    }
}
