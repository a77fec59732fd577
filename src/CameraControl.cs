/*
 * A script component with no members, so the engine finds no message on it to send.
 */
using UnityEngine;

[System.Serializable]
public class CameraControl : MonoBehaviour {
}
