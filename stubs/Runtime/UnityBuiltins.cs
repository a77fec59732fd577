// Stand-in for Unity's script runtime (UnityScript.Lang), which no registry serves.
namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(string value) { return int.Parse(value); }
    }
}
