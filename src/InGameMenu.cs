/*
 * Runs the in-game overlay: OnGUI draws a full-screen window while showInGameGUI is on and passes
 * that flag on to the HUD, score and fuel displays. Start reads the saved payload, bought
 * equipment and level numbers from SecuredPlayerPrefs and applies the equipment to the car's
 * settings. The window draws a car-reset button showing how many resets are left. Pressing it sets
 * resetCar, and on the next GUI pass one reset is spent and the car goes back to the last pose
 * AutoSteer recorded. TimeIsUp and LevelComplete pause time and set showEndGame, which switches
 * the window to end-of-game messages and buttons.
 */
using UnityEngine;

[System.Serializable]
public class InGameMenu : MonoBehaviour {

	public GUISkin guiSkin;
	public bool showInGameGUI;
	/// <summary>
	/// Set only by TimeIsUp and LevelComplete; while true the window draws the end-of-game messages
	/// and the reset button ignores clicks.
	/// </summary>
	private bool showEndGame = false;
	private bool showLevel10Complete = false;
	public CameraControl MainCamera;

	public Texture nitroButtonImage;
	private bool nitroEnabled = true;

    public Texture AWDImage;
	public Texture ABSImage;
	public Texture ESPImage;
	public Texture TCImage;
	
	public Texture AWD_off_Image;
	public Texture ABS_off_Image;
	public Texture ESP_off_Image;
	public Texture TC_off_Image;	
	
    public bool AWDactive;
	public bool ABSactive;
	public bool ESPactive;
	public bool TCactive;
	public bool AWDbought;
	public bool ABSbought;
	public bool ESPbought;
	public bool TCbought;

	public Texture CarResetImage;
	public Texture cameraButtonImage;

	public GUIStyle ResetTextStyle;	
	public GUIStyle ResetShadowTextStyle;
    public GUIStyle MesgTextStyle;
	public GUIStyle MesgShadowTextStyle;

	public GameObject theCarTray;
	public GameObject payload;
	/// <summary>
	/// Loaded from the saved "hasPayload" key; any value above 0 means the car carries the payload,
	/// which decides payload handling in Start and PerformCarReset.
	/// </summary>
	public int hasPayload = 0;

	/// <summary>
	/// Chooses the Replay button over the "Game Over" text once the end screen is showing.
	/// </summary>
	public bool showLevelComplete = false;
	
	public GameObject theJets;

	private FuelScript theFuelScript;
	
	private GameObject main;
	
	private GameObject InGameGUI;
	private ScoreKeeper theScoreKeeper;
	private CarMain theCarMain;
	
	private HUD theHUD;
	
	public GameObject theCar;
	private CarSettings theCarSettings;
	
	
	private PayloadScript thePayloadScript;
	
	/// <summary>
	/// Sized from the screen when the component is created; GUI.Window's returned rect is written
	/// back each pass.
	/// </summary>
	private Rect windowRectMainMenu = new Rect(0,0,Screen.width,Screen.height);

	/// <summary>
	/// Stays true across GUI passes until ResetCar clears it, either after a successful reset or
	/// when "Ok" is pressed.
	/// </summary>
	private bool resetCar = false;
	public int costToResetCar;
	
	public int levelNumber = 1;
	public int highestLevel = 1;
	
	/// <summary>
	/// Captured from the car's pose in Start.
	/// </summary>
	public Vector3 checkPointPosition;
	public Vector3 checkPointEulerAngles;

	private GameCenterListener theGameCenterListener;
    private GameObject thePauseManager;
    private PauseManager thePauseManagerScript;

	private bool adviseEquipMsg = false;
    
	public virtual void Start () {
		
		SecuredPlayerPrefs.SetSecretKey("YOUR_SECRET_KEY");
		showInGameGUI = true;
		
		main = GameObject.Find("Main");
		
		theScoreKeeper = (ScoreKeeper) GetComponent ("ScoreKeeper");
		

		theCarMain = (CarMain) main.GetComponent ("CarMain");
	   
		theFuelScript = (FuelScript) GetComponent ("FuelScript");
		
        
        thePauseManager = GameObject.Find("PauseManager");
        thePauseManagerScript = (PauseManager) thePauseManager.GetComponent ("PauseManager");
        
        theGameCenterListener = (GameCenterListener) thePauseManager.GetComponent ("GameCenterListener");

		// The car-dependent lookups and the checkpoint only happen when a car is assigned;
		// otherwise the checkpoint stays at its default zero vectors.
		if(theCar)
		{
			theCarSettings = (CarSettings) theCar.GetComponent("CarSettings");
			theHUD = (HUD) theCar.GetComponent ("HUD");
			
			checkPointPosition = theCar.transform.position;
			checkPointEulerAngles = theCar.transform.localEulerAngles;
		}
		
		if(payload) thePayloadScript = (PayloadScript) payload.GetComponent("PayloadScript");
		
		// A saved value above 0 activates the payload and all its children; 0 or a missing key
		// deactivates it.
		hasPayload = SecuredPlayerPrefs.GetInt("hasPayload", 0);
		if(hasPayload > 0)
		{
			if(payload) payload.SetActiveRecursively(true);
		}
		else
		{
			if(payload) payload.SetActiveRecursively(false);
		}
		
        // Runs after theCarSettings is looked up above, because ProcessEquipment only writes to
        // the car settings when they were found.
        ProcessEquipment();
		
        // Both values default to 1 when the keys have never been saved.
        levelNumber = SecuredPlayerPrefs.GetInt("LevelNumber", 1);
        highestLevel = SecuredPlayerPrefs.GetInt("HighestLevel", 1);
				
	}

    public virtual void Update () {
		
	}
	
	public virtual void OnGUI ()
	{
        GUI.skin = guiSkin;
		
		// GUI.Window with id 0 calls DoMyWindowMainMenu to draw its contents.
		if(showInGameGUI)
			windowRectMainMenu = GUI.Window (0, windowRectMainMenu, DoMyWindowMainMenu,"");
        
        // Set on every OnGUI call, so the HUD, score and fuel displays appear and disappear
        // together with the window.
        theHUD.showHUD = showInGameGUI;
		theScoreKeeper.showScore = showInGameGUI;
		theFuelScript.showFuel = showInGameGUI;
        
	}
    
    public virtual void DoMyWindowMainMenu (int windowID) {

		// Steps run in this order: pending reset, equipment notice, dashboard, end screen. Labels
		// drawn later appear on top.
		if(resetCar)
		{
			ResetCar();
		}
		
		if(adviseEquipMsg)
		{
			AdviseEquipmentNotAvailable();
		}

		ShowDashboard();
		
		// There are three endings. All levels done shows "Done", which loads "Main". A finished
		// level shows "Replay", which reloads "Track" + levelNumber + "Scene", for example
		// "Track3Scene" for level 3. Otherwise "Game Over" is shown.
		if(showEndGame)
		{
			// Each message is drawn twice: a shadow copy 2 pixels down and right, then the main
			// text over it.
			GUI.Label( new Rect(2,Screen.height - 100 + 2, Screen.width,40), "You Scored " + theScoreKeeper.total + " Points!", MesgShadowTextStyle);
            GUI.Label( new Rect(0,Screen.height - 100, Screen.width,40), "You Scored " + theScoreKeeper.total + " Points!", MesgTextStyle);
			
			if(showLevel10Complete)
			{
				GUI.Label( new Rect(2,Screen.height/4 + 60 + 2, Screen.width,120), "Congratulations!\nYou have completed all the levels!", MesgShadowTextStyle);
				GUI.Label( new Rect(0,Screen.height/4 + 60, Screen.width,120), "Congratulations!\nYou have completed all the levels!", MesgTextStyle);
				
				if(GUI.Button(new Rect(Screen.width/2 - 70, Screen.height/4 + 200, 140, 90), "Done"))
				{
					Application.LoadLevel("Main");
					showEndGame = false;
					// Time.timeScale stays set across scene loads, so the pause set by TimeIsUp or
					// LevelComplete is undone here.
					Time.timeScale = 1;
				}
			}
			
			else if(showLevelComplete)
			{
				
				if(GUI.Button(new Rect(Screen.width/2 - 70, Screen.height/4 + 120, 140, 90), "Replay"))
				{
					Application.LoadLevel("Track" + levelNumber + "Scene");
					showEndGame = false;
					Time.timeScale = 1;
				}
				
			}
			
			else
			{
				GUI.Label( new Rect(2,Screen.height - 60 + 2, Screen.width,40), "Game Over", MesgShadowTextStyle);
				GUI.Label( new Rect(0,Screen.height - 60, Screen.width,40), "Game Over", MesgTextStyle);
			}
		}
	}
	
	public virtual void ShowDashboard () {
		
		// One seventh of the screen height, truncated; for example, a 700-pixel-high screen gives
		// 100.
		int buttonSize = (int) (Screen.height / 7f);
		
		float offset = 0.4f;
		// The button's x is (offset + 0*spacer)*width/8, so 51.2 on a 1024-wide screen; its top is
		// 1.5 button sizes above the bottom edge.
		float spacer = 0.8f;
		
		/* Car Reset */
		if(GUI.Button(new Rect((offset + 0*spacer)*Screen.width/8, Screen.height - buttonSize*1.5f, buttonSize, buttonSize), CarResetImage, "trans_button") && !showEndGame)
		{
			resetCar = true;
		}
		
		int howMany;
		
		// On the first draw the count is seeded with 3 and stored without a Save call; after that
		// the stored count is read on every pass.
		if(SecuredPlayerPrefs.HasKey("Car Resets"))
		{
			howMany = SecuredPlayerPrefs.GetInt("Car Resets", 0);
		}
		else
		{
		    howMany = 3;
		    SecuredPlayerPrefs.SetInt("Car Resets", howMany);
		}
		
		// "{0:0.}" prints the integer as plain digits; the shadow copy is drawn 2 pixels lower.
		GUI.Label(new Rect((offset + 0*spacer)*Screen.width/8, Screen.height - buttonSize*1.5f + 2, buttonSize, buttonSize), string.Format("{0:0.}", howMany), ResetShadowTextStyle);
		GUI.Label(new Rect((offset + 0*spacer)*Screen.width/8, Screen.height - buttonSize*1.5f, buttonSize, buttonSize), string.Format("{0:0.}", howMany), ResetTextStyle);
		
	}
	
	public virtual void DeactivateJets () {
		theJets.SetActiveRecursively(false);
		
	}
	
	public virtual void AdviseEquipmentNotAvailable () {
		// The game is re-paused on every pass while the notice shows; only "Ok" clears the flag
		// and sets time back to 1.
		Time.timeScale = 0;
		GUI.Label( new Rect(2,Screen.height/4 + 2, Screen.width,100), "You need to purchase this equipment\nbefore you can activate it.", MesgShadowTextStyle);
		GUI.Label( new Rect(0,Screen.height/4, Screen.width,100), "You need to purchase this equipment\nbefore you can activate it.", MesgTextStyle);
			
		if(GUI.Button(new Rect(Screen.width/2 - 70, Screen.height/4 + 100, 140, 90), "Ok"))
		{
			adviseEquipMsg = false;
			Time.timeScale = 1;
		}
	}
	
	/// <summary>
	/// Runs every GUI pass while resetCar is set. With resets left it spends one, saves at once,
	/// resets the car and lets the game go on; otherwise it holds the game paused until "Ok" is pressed.
	/// </summary>
	public virtual void ResetCar () {
		Time.timeScale = 0;
		
		int howMany;
		
		// A missing key counts as 0 resets, which leads to the "no resets" message.
		howMany = SecuredPlayerPrefs.GetInt("Car Resets", 0);
		
		if(howMany > 0)
		{
			howMany--;
			SecuredPlayerPrefs.SetInt("Car Resets", howMany);
			SecuredPlayerPrefs.Save();
			
			resetCar = false;
			// Time is running again before PerformCarReset, so its two-second Invoke, which uses
			// scaled time, can fire.
			Time.timeScale = 1;
			
			PerformCarReset();
		}
		else
		{
			GUI.Label( new Rect(2,Screen.height/4 + 2, Screen.width,160), "You don't have any car resets.\nYou can obtain more at the shop.", MesgShadowTextStyle);
			GUI.Label( new Rect(0,Screen.height/4, Screen.width,160), "You don't have any car resets.\nYou can obtain more at the shop.", MesgTextStyle);
			
			if(GUI.Button(new Rect(Screen.width/2 - 70, Screen.height/4 + 160, 140, 90), "Ok"))
			{
				resetCar = false;
				Time.timeScale = 1;
			}
		}
		
	}
	
	public virtual void PerformCarReset () {
		// The payload is hidden while the car is moved; PutPayloadOnTray shows it again.
		if(hasPayload > 0) payload.active = false;
		
		AutoSteer theAutoSteer = (AutoSteer) theCar.GetComponent("AutoSteer");
		
		// The car takes AutoSteer's last recorded pose, then its z roll is set to 0 to stand it
		// upright; for example (10, 90, 170) becomes (10, 90, 0).
		theCar.transform.position = theAutoSteer.lastPosition;
		theCar.transform.localEulerAngles = theAutoSteer.lastEulerAngles;
		
		Vector3 carAngles = theCar.transform.localEulerAngles;
		carAngles.z = 0;
		theCar.transform.localEulerAngles = carAngles;
		
		// Clearing both velocities stops the car from carrying its old motion into the new pose.
		theCar.transform.rigidbody.velocity = Vector3.zero;
		theCar.transform.rigidbody.angularVelocity = Vector3.zero;
		
		if(hasPayload > 0)
		{
			thePayloadScript.showReloadMenu = false;
			thePayloadScript.droppedPayload = false;
			
			// This is scaled time, so the payload comes back two seconds of game time later, and
			// only on this payload path.
			Invoke("PutPayloadOnTray",2);
		}
	}
	
	public virtual void PutPayloadOnTray () {
		// Both velocities are cleared before the payload moves to the tray, raised by 0.5 on y (a
		// tray at y 1.2 puts it at 1.7). It is then reactivated and the car is enabled again.
		payload.transform.rigidbody.velocity = Vector3.zero;
		payload.transform.rigidbody.angularVelocity = Vector3.zero;
		
		payload.transform.position = theCarTray.transform.position;
		Vector3 payloadPosition = payload.transform.position;
		payloadPosition.y += 0.5f;
		payload.transform.position = payloadPosition;
		payload.active = true;
		theCarMain.EnableCar();
	}
	
	public virtual void ProcessEquipment () {
		
		// For each of the four keys, a stored 1 means bought and any other value means not bought.
		// A missing key is created with 0 but not saved here.
		if(SecuredPlayerPrefs.HasKey("AWD"))
		{
		    AWDbought = SecuredPlayerPrefs.GetInt("AWD", 0) == 1;
		}
		else
		{
	        AWDbought = false;
	        SecuredPlayerPrefs.SetInt("AWD", 0);
		}
		
		
		if(SecuredPlayerPrefs.HasKey("ABS"))
		{
		    ABSbought = SecuredPlayerPrefs.GetInt("ABS", 0) == 1;
		}
		else
		{
	        ABSbought = false;
	        SecuredPlayerPrefs.SetInt("ABS", 0);
		}
		
		if(SecuredPlayerPrefs.HasKey("ESP"))
		{
		    ESPbought = SecuredPlayerPrefs.GetInt("ESP", 0) == 1;
		}
		else
		{
	        ESPbought = false;
	        SecuredPlayerPrefs.SetInt("ESP", 0);
		}
		
		if(SecuredPlayerPrefs.HasKey("TC"))
		{
		    TCbought = SecuredPlayerPrefs.GetInt("TC", 0) == 1;
		}
		else
		{
	        TCbought = false;
	        SecuredPlayerPrefs.SetInt("TC", 0);
		}
		
		if(theCarSettings)
		{
		    // AWD gives tractionAxle 2, otherwise 1; ABS, ESP and TC copy their bought flags
		    // directly.
		    if(AWDbought) theCarSettings.tractionAxle = 2; else theCarSettings.tractionAxle = 1;
		    theCarSettings.abs = ABSbought;
		    theCarSettings.esp = ESPbought;
		    theCarSettings.tc = TCbought;
		}
		
        // The four active flags are set true whether or not the equipment was bought.
        AWDactive = true;
        ABSactive = true;
        ESPactive = true;
        TCactive = true;
		
	}
    
	public virtual void TimeIsUp () {
		// Pauses the game, switches the window to the end screen, disables the car and hands the
		// score to HiScores on the "InGameGUI" object.
		Time.timeScale = 0;
		showEndGame = true;
		theCarMain.DisableCar();
		
		GameObject InGameGUI = GameObject.Find("InGameGUI");
		HiScores theHiScore = (HiScores) InGameGUI.GetComponent ("HiScores");
		theHiScore.determineHighscore();
		
		// Every fuel can is dropped to y = -10, keeping its x and z; the loop below does the same
		// for every reset pickup.
		FuelCan[] cans = FindObjectsOfType(typeof(FuelCan)) as FuelCan[];
		for (int i = 0, l = cans.Length; i < l; i++)
		{
		    Vector3 canPosition = cans[i].transform.position;
		    canPosition.y = -10;
		    cans[i].transform.position = canPosition;
		}
		
		CarReset[] resets = FindObjectsOfType(typeof(CarReset)) as CarReset[];
		for (int i = 0, l = resets.Length; i < l; i++)
		{
		    Vector3 resetPosition = resets[i].transform.position;
		    resetPosition.y = -10;
		    resets[i].transform.position = resetPosition;
		}
		
		
	}
	
	/// <summary>
	/// The score is posted at once: the game is paused here, and an Invoke, on scaled time, would
	/// never run.
	/// </summary>
	public virtual void LevelComplete () {
		Time.timeScale = 0;
		showEndGame = true;
		PostScore();
		showLevelComplete = true;
	}
	
	public virtual void PostScore () {
		// The "InGameGUI" object is looked up again on every call rather than cached.
		GameObject InGameGUI = GameObject.Find("InGameGUI");
		HiScores theHiScore = (HiScores) InGameGUI.GetComponent ("HiScores");
		theHiScore.determineHighscore();
	}
}
