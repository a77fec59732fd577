/*
 * A script component with no members, attached to the track's PauseManager object.
 */
using UnityEngine;

[System.Serializable]
public class PauseManager : MonoBehaviour {
}
