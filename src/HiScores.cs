using UnityEngine;

[System.Serializable]
public class HiScores : MonoBehaviour {

	/// <summary>
	/// Keeps ScoreKeeper.total as the best score of this level and sector when it beats the stored one.
	/// </summary>
	public virtual void determineHighscore () {
		ScoreKeeper theScoreKeeper = (ScoreKeeper) GetComponent ("ScoreKeeper");
		
		string key = "HighScore_" + SecuredPlayerPrefs.GetInt("LevelNumber", 1) + "_" + SecuredPlayerPrefs.GetInt("Sector", 1);
		
		if(theScoreKeeper.total > SecuredPlayerPrefs.GetInt(key, 0))
		{
			SecuredPlayerPrefs.SetInt(key, theScoreKeeper.total);
			SecuredPlayerPrefs.Save();
		}
	}
}
