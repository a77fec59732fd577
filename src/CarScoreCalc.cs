/*
 * A car component whose only state, jumpEnabled, starts false.
 */
using UnityEngine;

[System.Serializable]
public class CarScoreCalc : MonoBehaviour {

	public bool jumpEnabled = false;
}
