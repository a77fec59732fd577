// Unity engine stand-in: the screen's size in pixels.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 960;
        public static int height = 640;
    }
}
