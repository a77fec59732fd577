/*
 * Holds whether the car's HUD shows; hiding the in-game GUI should clear it.
 */
using UnityEngine;

[System.Serializable]
public class HUD : MonoBehaviour {

	public bool showHUD = true;
}
