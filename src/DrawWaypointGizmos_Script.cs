using System;
using UnityEngine;

[System.Serializable]
public class DrawWaypointGizmos_Script : MonoBehaviour
{
    public DrawWaypointGizmos_Script()
    {
    }

    /// <summary>
    /// Runs in the editor whenever gizmos redraw, so it moves the markers themselves, not just how
    /// they are drawn.
    /// </summary>
    public virtual void OnDrawGizmos()
    {
        Component[] sectorNodes;
        sectorNodes = (Component[])this.gameObject.GetComponentsInChildren(typeof(Transform));
        Transform t;
        {
            Component[] tempEnum = sectorNodes;
            for (int tempIndex = 0; tempIndex < tempEnum.Length; tempIndex++)
            {
                t = (Transform)tempEnum[tempIndex];
                // Each marker except the container is drawn and snapped to sit 0.5 units above the
                // active terrain.
                if (t.tag != "waypointContainer")
                {
                    Gizmos.DrawSphere(t.position, 3);
                    float height;
                    height = Terrain.activeTerrain.SampleHeight(((Transform)t).transform.position) + 0.5f;
                    ((Transform)t).transform.position = new Vector3(((Transform)t).transform.position.x, height, ((Transform)t).transform.position.z);
                }
            }
        }
    }

    public virtual void Main()
    {
    }
}
