/*
 * Holds whether fuel shows; a test expects it false once the in-game GUI is hidden.
 */
using UnityEngine;

[System.Serializable]
public class FuelScript : MonoBehaviour {

	public bool showFuel = true;
}
