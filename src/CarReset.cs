/*
 * A script component with no members, attached to the track's CarResetPickup object.
 */
using UnityEngine;

[System.Serializable]
public class CarReset : MonoBehaviour {
}
