/*
 * Runs one hunting level's on-screen flow. Each frame it recounts objects tagged "Enemy", and
 * OnGUI draws the level's objective banner, a blood overlay after an attack, and then the fail,
 * clear or pause dialogue. Failure comes when enemies remain and timerClass.myTimer has reached
 * zero, or when attckedfailed is set; clear comes through a two-second Invoke once the count is
 * zero while the timer is non-negative. Fail, clear and pause each mute audio and disable the
 * player, gun, score and timer components. The static flags pass that state to other scripts, so
 * Start resets them on every scene load.
 */
using UnityEngine;
using System.Collections;

public class GamePlay : MonoBehaviour {
	public Texture pauseDialogue;
	public Texture failDialogue;
	public Texture ClearDialogue;
	public bool isPause;
	public bool fail;
	/// <summary>
	/// Static, so it outlives LoadLevel; Start sets it false, and both the fail and clear branches
	/// set it true.
	/// </summary>
	public static bool isHideCrossOver;
	public GUISkin guiSkin;
	/// <summary>
	/// The pause button is drawn only while this is true. Fail, clear and pause clear it, and only
	/// the resume button sets it back.
	/// </summary>
	public bool Pause_button = true;
	public FPSController fcontroller;
	public FPSInputController fpinputcontroller;
	public GunHanddle gunhandle;
	public Texture BloodTexture;
	public timerClass timer;
	public ScoreManager score;
	/// <summary>
	/// Zero with a non-negative timer leads to clear. A positive count with a timer at or below
	/// zero leads to fail.
	/// </summary>
	public int enemycount;
	public GameObject[] enemy;
	public bool bloodshow;
	/// <summary>
	/// Set by Health, which OnGUI schedules after drawing the blood overlay. Once true it forces
	/// fail on every later OnGUI pass until Start resets it.
	/// </summary>
	public static bool attckedfailed;
	public static bool clear;
	public static bool isRedarShowing;
	/// <summary>
	/// Keeps the objective banner visible. The first OnGUI pass on levels 7 to 30 schedules
	/// Hide_Indicate three seconds later.
	/// </summary>
	public bool indicate=true;
	/// <summary>
	/// Makes each fail, clear or pause write its ads key to PlayerPrefs once instead of on every
	/// OnGUI pass. Resume sets it back to true.
	/// </summary>
	public bool isShowingAdd=true;
	/// <summary>
	/// Starts at zero for each new instance of this component.
	/// </summary>
	private int shotNumber;
	// Use this for initialization
	void Start () {
	
		
		// Static fields keep their values across Application.LoadLevel, so without these resets a
		// reload would open already failed or cleared.
		Attack_AI.isDrawBloodTexture = false;
		clear = false;
		attckedfailed=false;
		isHideCrossOver = false;
		isRedarShowing = false;
		// AudioListener.volume is global, and fail, clear and pause set it to 0, so it is restored
		// here.
		AudioListener.volume = 1;
		// Start runs before the first Update and OnGUI, so the first clear or fail check already
		// sees a real count.
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		enemycount = enemy.Length;
	
	}
	
	// Update is called once per frame
	void Update () {
	   // Pressing Z saves a screenshot.
	   if (Input.GetKeyDown(KeyCode.Z))
		{
			// The factor 5 saves the shot at five times screen resolution. shotNumber keeps successive
			// files from overwriting each other.
			Application.CaptureScreenshot("ScreenShot" + shotNumber + ".png", 5);
			shotNumber++;
		}
		// FindGameObjectsWithTag returns only active tagged objects, so an enemy drops out of the
		// count as soon as it is destroyed or deactivated.
		enemy = GameObject.FindGameObjectsWithTag("Enemy");
		enemycount = enemy.Length;
		
	}
   /// <summary>
   /// Invoked 0.5 seconds after OnGUI sees Attack_AI.isDrawBloodTexture. Nothing in this class sets
   /// bloodshow back to false.
   /// </summary>
   private void blood()
		{
			bloodshow = true;
		}
	  /// <summary>
	  /// Invoked one second after the overlay is drawn. Its flag makes the fail condition true.
	  /// </summary>
	  private void Health()
		{
			attckedfailed = true;
			
		}
	void OnGUI() {
		// OnGUI can run several times per frame, and each pass while the flag is true queues
		// another Invoke. Every queued call sets the same flag, so extra calls change nothing.
		if(Attack_AI.isDrawBloodTexture)
		{
			Invoke("blood",0.5f);
		}
		
			if(bloodshow)
			{
				
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BloodTexture);
				Invoke("Health",1);
			}
			
		// Levels 7 to 30 form six groups of four, one animal per group, with targets 2, 3, 4 and 6
		// and limits of 35, 55, 65 and 75 seconds. On any other level no banner is drawn and
		// indicate stays true.
		if(indicate)
		{
			if(Application.loadedLevel==7)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 2 Fox in 35 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==8)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 3 Fox in 55 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==9)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 4 Fox in 65 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==10)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 6 Fox in 75 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			//stag indicators
			if(Application.loadedLevel==11)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 2 Stag in 35 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==12)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 3 Stag in 55 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==13)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 4 Stag in 65 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==14)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 6 Stag in 75 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			//wolf indicators
			if(Application.loadedLevel==15)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 2 Wolf in 35 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==16)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 3 Wolf in 55 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==17)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 4 Wolf in 65 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==18)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 6 Wolf in 75 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			//Boar Indicator
			if(Application.loadedLevel==19)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 2 Boar in 35 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==20)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 3 Boar in 55 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==21)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 4 Boar in 65 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==22)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 6 Boar in 75 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			//Rhino Indicators
			if(Application.loadedLevel==23)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 2 Rhino in 35 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==24)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 3 Rhino in 55 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==25)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 4 Rhino in 65 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==26)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 6 Rhino in 75 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			//hippo indicator
			if(Application.loadedLevel==27)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 2 Bear in 35 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==28)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 3 Bear in 55 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==29)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 4 Bear in 65 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
			if(Application.loadedLevel==30)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.25f,Screen.width*0.5f,Screen.height*0.3f),"Hunt 6 Bear in 75 sec",guiSkin.customStyles[5]);
				Invoke("Hide_Indicate",3);
			}
		}
		// && binds tighter than ||, so this reads (enemies left and timer at or below zero) or
		// attacked. For example, enemycount 1 with myTimer 0 fails, but enemycount 0 with myTimer
		// 0 does not fail here.
		if (enemycount > 0 && timerClass.myTimer <= 0 || attckedfailed)
		{
			fail = true;
		}
		// Nothing in this class resets fail, so the dialogue stays until a button loads a scene.
		if (fail)
		{

				if(isShowingAdd)
			{
				PlayerPrefs.SetInt("unity_ads",1);
				isShowingAdd = false;
			}
			Pause_button = false;
			// Sets global volume to zero, muting every audio source until a scene's Start restores
			// it.
			AudioListener.volume = 0;
			fcontroller.enabled = false;
			fpinputcontroller.enabled = false;
			gunhandle.enabled = false;
			isRedarShowing = true;
			score.enabled = false;
			timer.enabled = false;
			isHideCrossOver = true;
			// Centred panel covering 75% of the screen width and height, with its top-left corner
			// at 12% across and 5% down.
			GUI.DrawTexture(new Rect(Screen.width*0.12f, Screen.height*0.05f, Screen.width*0.75f, Screen.height*0.75f), failDialogue);
			if (GUI.Button(new Rect(Screen.width*0.51f,Screen.height*0.73f,Screen.width*0.16f,Screen.height*0.06f),string.Empty,guiSkin.customStyles[2]))
			{
				// Reloads the current scene. Start then resets the static flags.
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width*0.3f,Screen.height*0.73f,Screen.width*0.16f,Screen.height*0.06f),string.Empty,guiSkin.customStyles[3]))
			{
				Application.LoadLevel(0);
			}
		}
		// At myTimer exactly 0 with no enemies left, this clear branch applies and the fail check
		// above does not. Invoke is queued on every pass while this holds, so clear is set about
		// two seconds after the first pass.
		if (enemycount == 0 && timerClass.myTimer >= 0)
		{
			Invoke("Delay", 2f);
		}
		if (clear) 
		{
			if(isShowingAdd)
			{
				PlayerPrefs.SetInt("level_ads",1);
				isShowingAdd = false;
			}
			Pause_button = false;
			AudioListener.volume = 0;
			fcontroller.enabled = false;
			fpinputcontroller.enabled = false;
			gunhandle.enabled = false;
			isRedarShowing = true;
			score.enabled = false;
			timer.enabled = false;
			isHideCrossOver = true;
			// Setting the timer to zero keeps this level from reaching fail, because with
			// enemycount at 0 the fail check stays false and this check stays true.
			timerClass.myTimer = 0;
			GUI.DrawTexture(new Rect(Screen.width*0.12f,Screen.height*0.05f,Screen.width*0.75f,Screen.height*0.75f),ClearDialogue);
			// Marks a level as complete with a PlayerPrefs key of the form animal plus number. The
			// fourth level of each group (10, 14, 18, 22, 26, 30) writes no key here.
			if(Application.loadedLevel==7)
			{
				PlayerPrefs.SetInt("Fox2",1);
			}
			if(Application.loadedLevel==8)
			{
				PlayerPrefs.SetInt("Fox3",1);
			}
			if(Application.loadedLevel==9)
			{
				PlayerPrefs.SetInt("Fox4",1);
			}
			if(Application.loadedLevel==11)
			{
				PlayerPrefs.SetInt("Stag2",1);
			}
			if(Application.loadedLevel==12)
			{
				PlayerPrefs.SetInt("Stag3",1);
			}
			if(Application.loadedLevel==13)
			{
				PlayerPrefs.SetInt("Stag4",1);
			}
			if(Application.loadedLevel==15)
			{
				PlayerPrefs.SetInt("Wolf2",1);
			}
			if(Application.loadedLevel==16)
			{
				PlayerPrefs.SetInt("Wolf3",1);
			}
			if(Application.loadedLevel==17)
			{
				PlayerPrefs.SetInt("Wolf4",1);
			}
			if(Application.loadedLevel==19)
			{
				PlayerPrefs.SetInt("Boar2",1);
			}
			if(Application.loadedLevel==20)
			{
				PlayerPrefs.SetInt("Boar3",1);
			}
			if(Application.loadedLevel==21)
			{
				PlayerPrefs.SetInt("Boar4",1);
			}
			if(Application.loadedLevel==23)
			{
				PlayerPrefs.SetInt("Rhino2",1);
			}
			if(Application.loadedLevel==24)
			{
				PlayerPrefs.SetInt("Rhino3",1);
			}
			if(Application.loadedLevel==25)
			{
				PlayerPrefs.SetInt("Rhino4",1);
			}
			if(Application.loadedLevel==27)
			{
				PlayerPrefs.SetInt("Hippo2",1);
			}
			if(Application.loadedLevel==28)
			{
				PlayerPrefs.SetInt("Hippo3",1);
			}
			if(Application.loadedLevel==29)
			{
				PlayerPrefs.SetInt("Hippo4",1);
			}
			if (GUI.Button(new Rect(Screen.width*0.42f,Screen.height*0.73f,Screen.width*0.16f,Screen.height*0.06f),string.Empty,guiSkin.customStyles[2]))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.73f,Screen.width*0.16f,Screen.height*0.06f),string.Empty,guiSkin.customStyles[3]))
			{
				Application.LoadLevel(0);
			}
			// These are the last levels of each animal group. Their next button loads level 1
			// instead of the following index.
			if(Application.loadedLevel==30||Application.loadedLevel==10||Application.loadedLevel==14||Application.loadedLevel==18||Application.loadedLevel==22||Application.loadedLevel==26)
			{
				GUI.Label(new Rect(Screen.width*0.25f,Screen.height*0.75f,Screen.width*0.5f,Screen.height*0.3f),"Hunt is completed select next animal",guiSkin.customStyles[5]);
				if (GUI.Button(new Rect(Screen.width*0.635f,Screen.height*0.73f,Screen.width*0.16f,Screen.height*0.06f),string.Empty,guiSkin.customStyles[4]))
				{
					Application.LoadLevel(1);
				}
				
			}
			else
			{
				// On every other level, the next button loads the level with the following build
				// index.
				if (GUI.Button(new Rect(Screen.width*0.635f,Screen.height*0.73f,Screen.width*0.16f,Screen.height*0.06f),string.Empty,guiSkin.customStyles[4]))	
				{ Application.LoadLevel(Application.loadedLevel+1);
				}
			}
			
		}
		
		if(Pause_button)
		{
			// Escape opens the pause dialogue the same way the on-screen button does.
			if (GUI.Button(new Rect(Screen.width*0.01f,Screen.height*0.01f,Screen.width*0.05f,Screen.height*0.07f),string.Empty,guiSkin.customStyles[0]) || Input.GetKeyDown(KeyCode.Escape))
			{
				Pause_button = false;
				isPause = true;
				AudioListener.volume = 0;
				fcontroller.enabled = false;
				fpinputcontroller.enabled = false;
				gunhandle.enabled = false;
				isRedarShowing = true;
				score.enabled = false;
				timer.enabled = false;
			}
		}
		if (isPause)
		{

			// Unlike fail, pause uses the "level_ads" key. It is written once per pause because
			// resume resets the guard.
			if(isShowingAdd)
			{
				PlayerPrefs.SetInt("level_ads",1);
				isShowingAdd = false;
			}
			GUI.DrawTexture(new Rect(Screen.width*0.25f,Screen.height*0.0f,Screen.width*0.5f,Screen.height*0.7f),pauseDialogue);
			// Resume undoes each change the pause made. isHideCrossOver is left alone because
			// pausing never set it.
			if (GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.11f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[1]))
			{
				isPause = false;
				     isShowingAdd = true;
				Pause_button = true;
				AudioListener.volume = 1;
				timer.enabled = true;
				score.enabled = true;
				fcontroller.enabled = true;
				fpinputcontroller.enabled = true;
				gunhandle.enabled = true;
				isRedarShowing = false;
			}
			if (GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.35f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[2]))
			{
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.57f,Screen.width*0.26f,Screen.height*0.11f),string.Empty,guiSkin.customStyles[3]))
			{
				Application.LoadLevel(0);
			}
		}
	}
	/// <summary>
	/// Invoked two seconds after OnGUI sees no enemies and a non-negative timer. It turns on the
	/// clear dialogue.
	/// </summary>
	void Delay()
	{
		clear = true;
	}
	/// <summary>
	/// Scheduled three seconds after the banner first shows. The banner stays hidden until the
	/// scene is loaded again.
	/// </summary>
	private void Hide_Indicate()
	{
		indicate = false;
	}
	/// <summary>
	/// Shows the large handheld activity indicator, then waits zero seconds before ending. The
	/// indicator is not stopped here.
	/// </summary>
	IEnumerator Load()
	{

		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);

		Handheld.StartActivityIndicator();


		yield return new WaitForSeconds(0);
	}
}
