/*
 * Draws a sphere on each waypoint in the editor and snaps each waypoint to half a unit above the
 * active terrain.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DrawWaypointGizmos_Script : MonoBehaviour
{
    public virtual void OnDrawGizmos()
    {
        Component[] sectorNodes = this.gameObject.GetComponentsInChildren(typeof(Transform));
        foreach (Transform t in sectorNodes)
        {
            if (t.tag != "waypointContainer")
            {
                Gizmos.DrawSphere(t.position, 3);
                // The new height is written back, so the waypoints are moved every time gizmos
                // redraw.
                float height = Terrain.activeTerrain.SampleHeight(t.position) + 0.5f;
                t.position = new Vector3(t.position.x, height, t.position.z);
            }
        }
    }
}
