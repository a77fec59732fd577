// Stand-in for the Unity engine, which cannot run here: the look of the GUI, which is not drawn.
namespace UnityEngine
{
    public class GUISkin : Object
    {
    }
}
