// Stand-in for the Unity engine, which cannot run here: a component that can be switched off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        public bool enabled = true;
    }
}
