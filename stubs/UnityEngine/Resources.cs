// Stand-in for the Unity engine, which cannot run here: its assets, of which none is loaded.
namespace UnityEngine
{
    public static class Resources
    {
        public static void UnloadUnusedAssets()
        {
        }
    }
}
