// Unity engine stand-in: the game's clock, set by Engine.Frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;
        public static float time;
        public static float deltaTime;
    }
}
