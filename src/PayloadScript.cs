/*
 * Two payload flags, the reload menu shown and the payload dropped, both starting false.
 */
using UnityEngine;

[System.Serializable]
public class PayloadScript : MonoBehaviour {

	public bool showReloadMenu = false;
	public bool droppedPayload = false;
}
