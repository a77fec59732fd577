/*
 * A script component with no members, attached to the track's FuelCan object.
 */
using UnityEngine;

[System.Serializable]
public class FuelCan : MonoBehaviour {
}
