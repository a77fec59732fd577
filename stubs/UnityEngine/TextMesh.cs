// Stand-in for the Unity engine, which cannot run here: text shown in the scene.
namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text = "";
    }
}
