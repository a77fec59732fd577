// Unity engine stand-in: text shown in the scene.
namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text = "";
    }
}
