// Unity engine stand-in: its assets, of which none is loaded.
namespace UnityEngine
{
    public static class Resources
    {
        public static void UnloadUnusedAssets() { } }
}
