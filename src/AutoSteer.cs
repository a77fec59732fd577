/*
 * Steers a car around a loop of waypoints on each physics step. Start collects the waypoints from
 * a container's children, indexed by their numeric names, and spawns a marker flare at the first
 * one. FixedUpdate then sets the car's steering input from its bearing to the current waypoint. On
 * arrival it awards score, advances to the next waypoint with wrap-around and moves the flare
 * there.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class AutoSteer : MonoBehaviour
{
    public GameObject waypointContainer;
    public Transform[] waypoints;
    /// <summary>
    /// Index of the target waypoint; starts at 0 and wraps back to 0 after the last.
    /// </summary>
    private int currentWaypoint;
    public GameObject waypointFlarePrefab;
    private GameObject theWaypointFlare;
    private CarControl theCarControl;
    public Vector3 lastPosition;
    public Vector3 lastEulerAngles;

    public virtual void Start()
    {
        GetWaypoints();
        theCarControl = (CarControl)GetComponent(typeof(CarControl));
        this.lastPosition = this.transform.position;
        this.lastEulerAngles = this.transform.localEulerAngles;
    }

    public virtual void FixedUpdate()
    {
        NavigateTowardsWaypoint();
    }

    public virtual void GetWaypoints()
    {
        Component[] components = waypointContainer.GetComponentsInChildren(typeof(Transform));
        // GetComponentsInChildren includes the container's own Transform, so the array has one
        // slot fewer than the components returned. Each child must be named by its index, from 0
        // to count minus one.
        this.waypoints = new Transform[components.Length - 1];
        foreach (Transform t in components)
        {
            if (t != null && t.tag != "waypointContainer")
            {
                int nameAsNumber = UnityBuiltins.parseInt(t.name);
                this.waypoints[nameAsNumber] = t;
            }
        }
        if (this.waypoints.Length > 0)
            this.theWaypointFlare = (GameObject)MonoBehaviour.Instantiate(this.waypointFlarePrefab, this.waypoints[this.currentWaypoint].position, this.waypoints[this.currentWaypoint].rotation);
    }

    public virtual void NavigateTowardsWaypoint()
    {
        if (this.waypoints.Length <= 0) return;
        // The waypoint is flattened to the car's height and then put into local space, where x is
        // the sideways offset.
        Vector3 waypointVector = this.transform.InverseTransformPoint(new Vector3(this.waypoints[this.currentWaypoint].position.x, this.transform.position.y, this.waypoints[this.currentWaypoint].position.z));
        // Sine of the bearing, from -1 to 1: a waypoint at local (10, 0, 10) gives 10 / 14.14 ≈
        // 0.71, which steers right.
        float aimRatio = waypointVector.x / waypointVector.magnitude;
        // Within 20 units counts as reached. aimRatio is already computed, so this frame still
        // steers at the old waypoint.
        if (waypointVector.magnitude < 20)
        {
            GameObject inGameGUI = GameObject.Find("InGameGUI");
            ScoreKeeper scoreKeeper = (ScoreKeeper)inGameGUI.GetComponent("ScoreKeeper");
            // Each reached waypoint adds 10, which needs a GameObject named InGameGUI carrying a
            // ScoreKeeper.
            scoreKeeper.sectorScore = scoreKeeper.sectorScore + 10;
            this.currentWaypoint++;
            if (this.currentWaypoint >= this.waypoints.Length) this.currentWaypoint = 0;
            if (this.theWaypointFlare) Destroy(this.theWaypointFlare);
            this.theWaypointFlare = (GameObject)MonoBehaviour.Instantiate(this.waypointFlarePrefab, this.waypoints[this.currentWaypoint].position, this.waypoints[this.currentWaypoint].rotation);
            this.lastPosition = this.transform.position;
            this.lastEulerAngles = this.transform.localEulerAngles;
        }
        // Respawns the flare while the first waypoint is targeted and no flare exists.
        if (this.currentWaypoint == 0 && !this.theWaypointFlare)
            this.theWaypointFlare = (GameObject)MonoBehaviour.Instantiate(this.waypointFlarePrefab, this.waypoints[this.currentWaypoint].position, this.waypoints[this.currentWaypoint].rotation);
        this.theCarControl.steerInput = aimRatio;
    }
}
