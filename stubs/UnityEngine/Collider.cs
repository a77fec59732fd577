// Stand-in for the Unity engine, which cannot run here: what touches a trigger.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
