/*
 * Slides a "LEVEL n" label in from the right edge 20 pixels per OnGUI call until it reaches x = 0.
 * After a 3 s delay it slides back out, and drawing stops once it is off-screen.
 */
using UnityEngine;

[System.Serializable]
public class LevelBanner : MonoBehaviour {
	
	public GUISkin guiskin;
	
	public GUIStyle MesgTextStyle;	
	public GUIStyle MesgShadowTextStyle;
		
	private bool showBanner;
	private float bannerLeft;
	
	private int levelNumber;
	
	public virtual void Start () {
		SecuredPlayerPrefs.SetSecretKey("YOUR_SECRET_KEY");
		bannerLeft = Screen.width;
		showBanner = true;
		
		levelNumber = SecuredPlayerPrefs.GetInt("LevelNumber", 1);
	}
	
	public virtual void OnGUI() {
		
		// Drawing stops for good once the banner is fully off the right edge and hidden.
		if(bannerLeft >= Screen.width && !showBanner) return;
		
		GUI.skin = guiskin;
		
		if(showBanner)
		{
			// Steps are per OnGUI call, not per second: an 800-pixel-wide screen takes 40 calls to
			// slide in.
			if(bannerLeft > 0) bannerLeft -= 20;
			else Invoke("HideShowBanner", 3f);
		}
		else
		{
			if(bannerLeft < Screen.width) bannerLeft += 20;
		}
		
		GUI.Label( new Rect(bannerLeft + 2,Screen.height/3+2, Screen.width, 70), "LEVEL " + levelNumber, MesgShadowTextStyle);
		GUI.Label( new Rect(bannerLeft,Screen.height/3, Screen.width, 70), "LEVEL " + levelNumber, MesgTextStyle);
		
	}
	
	public virtual void HideShowBanner ()
	{
		showBanner = false;
	}
}
