// Unity engine stand-in: what touches a trigger.
namespace UnityEngine
{
    public class Collider : Component
    {
    }
}
