using UnityEngine;

[System.Serializable]
public class ScoreKeeper : MonoBehaviour {

	public int sectorScore = 0;
	public bool showScore = true;

	// The score so far is what the sectors have added up.
	public int total {
		get { return sectorScore; }
	}
}
