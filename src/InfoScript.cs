/*
 * Shows a scrollable information page whose "Ok" button turns MainScript's main menu back on and
 * disables this component. Update adds touch scrolling: a single finger drags the view, and
 * lifting the finger lets it glide at the last drag speed, easing to 0 over inertiaDuration. It
 * starts disabled, so OnGUI and Update only run after it is enabled.
 */
using UnityEngine;

[System.Serializable]
public class InfoScript : MonoBehaviour {

	private Vector2 scrollPosition = Vector2.zero;
	private float scrollVelocity;
	private float timeTouchPhaseEnded;
	private float previousDelta = 0;
	private float inertiaDuration = 0.5f; // time in seconds for inertia

	public GUISkin guiskin;
	
	private GameObject theMain;
	private MainScript theMainScript;

	public virtual void Start () {
		
		// A disabled behaviour gets neither OnGUI nor Update calls, so the page stays hidden until
		// it is enabled.
		enabled = false;
		
		theMain = GameObject.Find("/Main");
		theMainScript = (MainScript) theMain.GetComponent ("MainScript");
		
	}
	
	public virtual void OnGUI() {
		GUI.skin = guiskin;
		
		// The content area is 20 pixels narrower than the screen and 900 pixels tall;
		// scrollPosition is shared with the touch code in Update.
		scrollPosition = GUI.BeginScrollView(new Rect(0,0,Screen.width,Screen.height), scrollPosition, new Rect(0,0, Screen.width -20, 900));
		
		string mesg = "Copyright Jalrotor Software 2013\nPowered by Edy's Vehicles";
		GUI.Label( new Rect(20,0,Screen.width - 40,900), mesg);
		
		int buttonWidth = Screen.width/5;
		int buttonHeight = Screen.height/10;
		
		if(GUI.Button(new Rect(Screen.width/2 - buttonWidth/2, Screen.height - Screen.height/8, buttonWidth, buttonHeight), "Ok"))
		{
			theMainScript.showWindowMainMenu = true;
			enabled = false;			
		}	
		
		GUI.EndScrollView();
	}

    public virtual void Update() {
		// Only exactly one touch drags the view; with zero or several touches, any remaining flick
		// velocity is played out.
		if (Input.touchCount != 1) {
		    if (scrollVelocity != 0) {
		        // slowly decrease velocity towards 0 over time
		        float t = Time.time;
		        // t is the fraction of inertiaDuration since release; for example, 0.25 s after
		        // release with 0.5 gives t = 0.5, halving the speed.
		        t -= timeTouchPhaseEnded;
		        t /= inertiaDuration;
		    
		        float frameVelocity = Mathf.Lerp(scrollVelocity, 0, t);
		        scrollPosition.y += frameVelocity * Time.deltaTime;
		        
		        // after n seconds, we’ve stopped
		        if (t >= inertiaDuration)
		            scrollVelocity = 0;
		    }
		} else {
		    Touch touch = Input.touches[0];
		    
		    if (touch.phase == TouchPhase.Began) {
		    
		        previousDelta = 0;
		        scrollVelocity = 0;
		    
		    } else if (touch.phase == TouchPhase.Canceled) {
		       previousDelta = 0;
		    
		    } else if (touch.phase == TouchPhase.Moved) {
		    
		        previousDelta = touch.deltaPosition.y;
		        // The view moves by the finger's raw y delta, and that delta is kept as the speed
		        // for a flick.
		        scrollPosition.y += touch.deltaPosition.y;
		    
		    } else if (touch.phase == TouchPhase.Ended) {
		    
		        // the flick goes on at the last drag's speed, in pixels a second
		        scrollVelocity = previousDelta / Time.deltaTime;
		        timeTouchPhaseEnded = Time.time;
		    }
		
		}
	}
}
