/*
 * Replays a recorded run for the current level. Start forces the saved sector to 1, then LoadData
 * loads the position and rotation arrays for that level and sector, but only when a positive high
 * score exists for them. Update then applies the stored poses in order until the last one, unless
 * pause is set.
 */
using UnityEngine;

[System.Serializable]
public class LoadShadowScript : MonoBehaviour {

	private Vector3[] positionArray;
    private Quaternion[] rotationArray;
	private int index = 0;
	
	private float timer = 0;
	private float waitingTime = 0.5f;
	
	public bool pause;
	
	public virtual void Start () {
		SecuredPlayerPrefs.SetSecretKey("YOUR_SECRET_KEY");
		// Saved immediately, so LoadData below and any later reads see sector 1.
		SecuredPlayerPrefs.SetInt("Sector", 1);
		SecuredPlayerPrefs.Save();
		
		LoadData();
	}
	
	public virtual void Update () {
		if(pause) return;
		if(positionArray == null) return;
		// Once index passes the last pose, the object stays at that final pose.
		if(index > positionArray.Length - 1) return;
		
		timer += Time.deltaTime;
		
		// timer is never reset, so after the first 0.5 s one pose is applied on every frame.
		if(timer > waitingTime)
		{
		    transform.position = positionArray[index];
		    transform.rotation = rotationArray[index];
		    
		    index++;
		}
		
	}
	
	public virtual void LoadData ()
	{
		int levelNumber = SecuredPlayerPrefs.GetInt("LevelNumber", 1);
		
		int sector = SecuredPlayerPrefs.GetInt("Sector", 1);
		
		int highScoreForThisSector = SecuredPlayerPrefs.GetInt("HighScore_" + levelNumber + "_" + sector, 0);
		
		print("Highscore for level: " + levelNumber + " and sector: " + sector + " => " + highScoreForThisSector);
		
		// Recorded arrays load only when a positive high score exists; otherwise the arrays stay
		// null and Update does nothing.
		if(highScoreForThisSector > 0)
		{
			index = 0;
		    // Keys combine level and sector, for example "Positions_2_1" for level 2, sector 1.
		    positionArray = PlayerPrefsX.GetVector3Array("Positions_" + levelNumber + "_" + sector);
		    rotationArray = PlayerPrefsX.GetQuaternionArray("Rotations_" + levelNumber + "_" + sector);
		}
		
	}
}
