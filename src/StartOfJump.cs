/*
 * A trigger gate that, on the first collider of any kind to enter, enables jump scoring on the
 * assigned car's CarScoreCalc.
 */
using System;
using UnityEngine;

[System.Serializable]
public class StartOfJump : MonoBehaviour
{
    public GameObject car;
    private bool gateActive;

    public StartOfJump()
    {
        this.gateActive = true;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (!gateActive) return;
        CarScoreCalc carScoreCalc = (CarScoreCalc)car.GetComponent("CarScoreCalc");
        carScoreCalc.jumpEnabled = true;
        MonoBehaviour.print("Starting jump...");
        // Cleared after the first entry, so later entries are ignored.
        gateActive = false;
    }
}
