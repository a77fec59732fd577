// Stand-in for the vehicle physics package, which no registry serves: a car that drives at a steady
// speed and turns by steerInput, with no physics.
using System;
using UnityEngine;

[System.Serializable]
public class CarControl : MonoBehaviour
{
    public float steerInput;
    public float speed = 15;
    public float turnDegreesPerSecond = 90;

    public virtual void FixedUpdate()
    {
        transform.localEulerAngles.y += steerInput * turnDegreesPerSecond * Time.deltaTime;
        double yaw = transform.localEulerAngles.y * Math.PI / 180;
        transform.position += new Vector3((float)Math.Sin(yaw), 0, (float)Math.Cos(yaw)) * (speed * Time.deltaTime);
    }
}
