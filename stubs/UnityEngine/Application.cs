// Unity engine stand-in: scene loading. No scene files are read; the scene is emptied and whoever
// plays it (the example) builds the objects of loadedLevelName.
namespace UnityEngine
{
    public static class Application
    {
        public static string loadedLevelName = "";
        internal static string pending;

        // Inside a frame the scene ends after that frame, as in the engine.
        public static void LoadLevel(string name)
        {
            pending = name;
            if (Engine.inFrame) return;
            pending = null;
            Engine.scene.Clear();
            Engine.invokes.Clear();
            loadedLevelName = name;
        }
    }
}
