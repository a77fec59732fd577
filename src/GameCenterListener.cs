/*
 * A script component with no members, attached beside PauseManager in the track scene.
 */
using UnityEngine;

[System.Serializable]
public class GameCenterListener : MonoBehaviour {
}
