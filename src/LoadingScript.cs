/*
 * Draws a single "Continue" button that loads "Main" when mainLoader is set, or otherwise "Track"
 * + level + "Scene".
 */
using UnityEngine;

[System.Serializable]
public class LoadingScript : MonoBehaviour {

	public int level;
	
	public bool mainLoader;

	public virtual void Start () {
		
	}
	
	public virtual void OnGUI ()
	{
		if(GUI.Button(new Rect(Screen.width/2, Screen.height/2, 100, 100), "Continue"))
		{
			if(mainLoader) Application.LoadLevel("Main");
			else Application.LoadLevel("Track" + level + "Scene");
			
			// Runs right after the load request, releasing assets that nothing references.
			Resources.UnloadUnusedAssets();
		}
	}
}
