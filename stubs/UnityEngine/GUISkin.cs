// Unity engine stand-in: the look of the GUI, which is not drawn.
namespace UnityEngine
{
    public class GUISkin : Object
    {
    }
}
