// Unity engine stand-in: the ground, its height given by the scene.
using System;

namespace UnityEngine
{
    public class Terrain : Component
    {
        public static Terrain activeTerrain;
        public Func<float, float, float> heightAt;

        public float SampleHeight(Vector3 worldPosition) { return heightAt(worldPosition.x, worldPosition.z); }
    }
}
