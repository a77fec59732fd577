// Unity engine stand-in: a GUI element's text and image.
namespace UnityEngine
{
    public class GUIContent
    {
        public string text;
        public Texture image;

        public GUIContent(string text, Texture image)
        {
            this.text = text;
            this.image = image;
        }
    }
}
