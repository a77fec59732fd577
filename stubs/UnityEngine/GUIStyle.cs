// Unity engine stand-in: the look of one GUI element, by name.
namespace UnityEngine
{
    public class GUIStyle
    {
        public string name;

        public static implicit operator GUIStyle(string name) { return new GUIStyle { name = name }; }
    }
}
