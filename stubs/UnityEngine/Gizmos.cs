// Unity engine stand-in: the editor's markers, kept as they are drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Gizmos
    {
        public static List<(Vector3 center, float radius)> drawn = new List<(Vector3 center, float radius)>();

        public static void DrawSphere(Vector3 center, float radius) { drawn.Add((center, radius)); }
    }
}
