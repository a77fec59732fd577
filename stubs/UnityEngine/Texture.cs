// Stand-in for the Unity engine, which cannot run here: an image, known by its name only.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
