// Unity engine stand-in: an image, known by its name only.
namespace UnityEngine
{
    public class Texture : Object
    {
    }
}
