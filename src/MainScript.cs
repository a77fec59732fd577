/*
 * Holds whether the main menu window shows, starting true; the menu scene attaches it.
 */
using UnityEngine;

[System.Serializable]
public class MainScript : MonoBehaviour {

	public bool showWindowMainMenu = true;
}
