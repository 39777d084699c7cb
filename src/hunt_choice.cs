/*
 * Drives a hunt choice screen repeated across scenes 1 to 6, one scene per animal. Back and next
 * buttons move Application.loadedLevel down or up by one. The choose button sets the flag for the
 * current scene's animal. While that flag is true, OnGUI covers the screen with selection_screen
 * and offers four level buttons loading scenes 7 to 30, four consecutive scenes per animal. The
 * first level is always offered. The other three depend on unlock values that Start reads from
 * PlayerPrefs, and a value other than 1 draws a locked button that loads nothing.
 */
using UnityEngine;
using System.Collections;

public class hunt_choice : MonoBehaviour {
	public Texture back;
	public Texture next;
	public Texture choice;
	/// <summary>
	/// Its customStyles list must hold at least ten entries, because OnGUI indexes styles 0 through
	/// 9: 0 back, 1 next, 2 to 5 level buttons, 6 choose, 7 locked, 8 title, 9 overlay header.
	/// </summary>
	public GUISkin guiSkin;
	public int counter;
	/// <summary>
	/// Each of these six flags belongs to one scene index: fox 1, stag 2, wolf 3, boar 4, rhino 5
	/// and hippo 6. The choose button sets a flag and the overlay's own back button clears it.
	/// </summary>
	public bool fox=false;
	public bool stag=false;
	public bool wolf=false; 
    public bool boar=false;  
	public bool rhino=false;
	public bool hippo=false;
	/// <summary>
	/// Drawn over the whole screen while an animal's overlay is open, underneath that overlay's
	/// buttons.
	/// </summary>
	public Texture selection_screen;
	/// <summary>
	/// Unlock values for levels two to four of each animal, filled from PlayerPrefs in Start; only
	/// the value 1 makes the matching level button clickable.
	/// </summary>
	[HideInInspector]
	public int Fox2;
	[HideInInspector]
	public int fox3;
	[HideInInspector]
	public int fox4;
	[HideInInspector]
	public int stag2;
	[HideInInspector]
	public int stag3;
	[HideInInspector]
	public int stag4;
	[HideInInspector]
	public int wolf2;
	[HideInInspector]
	public int wolf3;
	[HideInInspector]
	public int wolf4;
	[HideInInspector]
	public int boar2;
	[HideInInspector]
	public int boar3;
	[HideInInspector]
	public int boar4;
	[HideInInspector]
	public int rhino2;
	[HideInInspector]
	public int rhino3;
	[HideInInspector]
	public int rhino4;
	[HideInInspector]
	public int hipo2;
	[HideInInspector]
	public int hipo3;
	[HideInInspector]
	public int hipo4;
	
	// Use this for initialization
	void Start () {
	  counter = 0;
	  // PlayerPrefs.GetInt returns 0 for a key that was never saved, so with no saved keys every
	  // level after the first shows as locked. The keys are read only here, so a value saved while
	  // this scene runs appears only after the scene is loaded again.
	  Fox2=PlayerPrefs.GetInt("Fox2");
	  fox3=PlayerPrefs.GetInt("Fox3");
	  fox4=PlayerPrefs.GetInt("Fox4");
	  stag2=PlayerPrefs.GetInt("Stag2");
	  stag3=PlayerPrefs.GetInt("Stag3");
	  stag4=PlayerPrefs.GetInt("Stag4");
	  wolf2=PlayerPrefs.GetInt("Wolf2");
	  wolf3=PlayerPrefs.GetInt("Wolf3");
	  wolf4=PlayerPrefs.GetInt("Wolf4");
      boar2=PlayerPrefs.GetInt("Boar2");
	  boar3=PlayerPrefs.GetInt("Boar3");
	  boar4=PlayerPrefs.GetInt("Boar4");
	  rhino2=PlayerPrefs.GetInt("Rhino2");
	  rhino3=PlayerPrefs.GetInt("Rhino3");
	  rhino4=PlayerPrefs.GetInt("Rhino4");
	  hipo2=PlayerPrefs.GetInt("Hippo2");
	  hipo3=PlayerPrefs.GetInt("Hippo3");
	  hipo4=PlayerPrefs.GetInt("Hippo4");

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Runs on every GUI event and rebuilds the whole layout from screen fractions each time. For
	/// example, on a 1920x1080 screen the back button sits at x 0, y 432 with size 288x162.
	/// </summary>
	void OnGUI(){
		GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.05f, 
	                       Screen.width*0.5f, Screen.height*0.2f),
		          "Choose  Hunt",guiSkin.customStyles[8]);
		if(GUI.Button(new Rect( 0*Screen.width,Screen.height*0.4f,
		                       Screen.width*0.15f, Screen.height*0.15f),
		              "",guiSkin.customStyles[0])){
			// From scene 1 this loads scene 0; from any other scene it loads the previous build
			// index.
			Application.LoadLevel(Application.loadedLevel-1);
		}
		
		// The next button is hidden on scene 6, so stepping forward stops at the hippo scene
		// instead of reaching scene 7, the first fox level.
		if(Application.loadedLevel!=6){
			if(GUI.Button(new Rect(Screen.width*0.825f, Screen.height*0.4f,
		                       Screen.width*0.15f, Screen.height*0.15f),"",guiSkin.customStyles[1])){
			Application.LoadLevel(Application.loadedLevel+1);
			}
		}
		// Only raises the flag for the current scene index. A scene outside 1 to 6 sets no flag
		// and no overlay opens. The flag checks below run later in the same pass, so the overlay
		// appears at once.
		if (GUI.Button(new Rect(Screen.width*0.7f, Screen.height*0.75f,
	                       Screen.width*0.2f, Screen.height*0.1f),
					   "",guiSkin.customStyles[6])){
			if(Application.loadedLevel==1)
				fox=true;
			if(Application.loadedLevel==2)
				stag=true;
			if(Application.loadedLevel==3)
				wolf=true;
			if(Application.loadedLevel==4)
				boar=true;
		   if(Application.loadedLevel==5)
				rhino=true;
		   if(Application.loadedLevel==6)
				hippo=true;
		}
		// The overlay is drawn after the base buttons, so its full-screen texture paints over
		// them. Each animal block below repeats this layout and differs only in its flag, unlock
		// values and target scenes.
		if(fox==true){
		  GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selection_screen);
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.001f, 
	                       Screen.width*0.4f, Screen.height*0.175f),
					  "",guiSkin.customStyles[9]);
			// The overlay back button at the lower left only clears the flag and stays in this
			// scene.
			if(GUI.Button(new Rect(0*Screen.width,Screen.height*0.8f,
		                       Screen.width*0.15f, Screen.height*0.15f),
		              "",guiSkin.customStyles[0])){
			fox=false;
		}
			// The first level has no unlock check. Target scenes follow 7 + 4 × (index − 1) plus 0
			// to 3, so the fox at index 1 gets 7 to 10 and the wolf at index 3 gets 15 to 18.
			if(GUI.Button(new Rect(Screen.width*0.175f, Screen.height*0.25f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[2])){
			    // StartCoroutine runs Load up to its first yield immediately, so the activity
			    // indicator is already started when LoadLevel is called on the next line.
			    StartCoroutine(Load ());
				Application.LoadLevel(7);
			}
			// An unlocked level uses a 10% by 15% button in style 3, 4 or 5. A locked one is a
			// smaller 6.5% by 13.5% button in style 7 whose click result is ignored. Only the
			// level-two locked button is shifted right, to 28.5% instead of 27.5%.
			if(Fox2==1){
				if(GUI.Button(new Rect(Screen.width*0.275f, Screen.height*0.64f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[3])){
				  StartCoroutine(Load ());
					Application.LoadLevel(8);
				}
			}else GUI.Button(new Rect(Screen.width*0.285f, Screen.height*0.64f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			// Level three sits mid-screen at 50% width and 51.5% height; the locked variant shares
			// the same origin.
			if(fox3==1){
			   if(GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[4])){
				  StartCoroutine(Load ());
			   	Application.LoadLevel(9);
				}
			}else GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			// Level four sits at the upper right, at 67.5% and 27.5%; a value of 1 in fox4 lets it
			// load scene 10, the last fox level.
			if(fox4==1){
			  if(GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[5])){
				  StartCoroutine(Load ());
				   Application.LoadLevel(10);
			 }
			}else GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			
		}
		// Shown after choosing on scene 2; same layout as the fox block, loading scenes 11 to 14.
		if(stag==true){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selection_screen);
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.001f, 
	                       Screen.width*0.4f, Screen.height*0.175f),
					  "",guiSkin.customStyles[9]);
			if(GUI.Button(new Rect(0*Screen.width,Screen.height*0.8f,
		                       Screen.width*0.15f, Screen.height*0.15f),
		              "",guiSkin.customStyles[0])){
			stag=false;
		}
			if(GUI.Button(new Rect(Screen.width*0.175f, Screen.height*0.25f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[2])){
			    StartCoroutine(Load ());
				Application.LoadLevel(11);
			}
			// Holds the Stag2 PlayerPrefs value read in Start; only 1 unlocks scene 12.
			if(stag2==1){
				if(GUI.Button(new Rect(Screen.width*0.275f, Screen.height*0.64f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[3])){
				StartCoroutine(Load ());
					Application.LoadLevel(12);
				}
			}else GUI.Button(new Rect(Screen.width*0.285f, Screen.height*0.64f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(stag3==1){
			   if(GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[4])){
				StartCoroutine(Load ());
			   	Application.LoadLevel(13);
				}
			}else GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(stag4==1){
			  if(GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[5])){
				StartCoroutine(Load ());
				 Application.LoadLevel(14);
			 }
			}else GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			
		}
		// Shown after choosing on scene 3; same layout, loading scenes 15 to 18.
		if(wolf==true){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selection_screen);
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.001f, 
	                       Screen.width*0.4f, Screen.height*0.175f),
					  "",guiSkin.customStyles[9]);
			if(GUI.Button(new Rect(0*Screen.width,Screen.height*0.8f,
		                       Screen.width*0.15f, Screen.height*0.15f),
		              "",guiSkin.customStyles[0])){
			wolf=false;
		}
			if(GUI.Button(new Rect(Screen.width*0.175f, Screen.height*0.25f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[2])){
			    StartCoroutine(Load ());
				Application.LoadLevel(15);
			}
			if(wolf2==1){
				if(GUI.Button(new Rect(Screen.width*0.275f, Screen.height*0.64f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[3])){
				  StartCoroutine(Load ());
					Application.LoadLevel(16);
				}
			}else GUI.Button(new Rect(Screen.width*0.285f, Screen.height*0.64f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(wolf3==1){
			   if(GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[4])){
				  StartCoroutine(Load ());
			   	Application.LoadLevel(17);
				}
			}else GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(wolf4==1){
			  if(GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[5])){
				  StartCoroutine(Load ());
				Application.LoadLevel(18);
			 }
			}else GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			
		}
		// Shown after choosing on scene 4; same layout, loading scenes 19 to 22.
		if(boar==true){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selection_screen);
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.001f, 
	                       Screen.width*0.4f, Screen.height*0.175f),
					  "",guiSkin.customStyles[9]);
			if(GUI.Button(new Rect(0*Screen.width,Screen.height*0.8f,
		                       Screen.width*0.15f, Screen.height*0.15f),
		              "",guiSkin.customStyles[0])){
			boar=false;
		}
			if(GUI.Button(new Rect(Screen.width*0.175f, Screen.height*0.25f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[2])){
			    StartCoroutine(Load ());
				Application.LoadLevel(19);
			}
			if(boar2==1){
				if(GUI.Button(new Rect(Screen.width*0.275f, Screen.height*0.64f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[3])){
				  StartCoroutine(Load ());
					Application.LoadLevel(20);
				}
			}else GUI.Button(new Rect(Screen.width*0.285f, Screen.height*0.64f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(boar3==1){
			   if(GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[4])){
				 StartCoroutine(Load ());
			   	Application.LoadLevel(21);
				}
			}else GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(boar4==1){
			  if(GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[5])){
				 StartCoroutine(Load ());
				Application.LoadLevel(22);
			 }
			}else GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			
		}
	   // Shown after choosing on scene 5; same layout, loading scenes 23 to 26.
	   if(rhino==true){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selection_screen);
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.001f, 
	                       Screen.width*0.4f, Screen.height*0.175f),
					  "",guiSkin.customStyles[9]);
			if(GUI.Button(new Rect(0*Screen.width,Screen.height*0.8f,
		                       Screen.width*0.15f, Screen.height*0.15f),
		              "",guiSkin.customStyles[0])){
			rhino=false;
		}
			if(GUI.Button(new Rect(Screen.width*0.175f, Screen.height*0.25f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[2])){
			    StartCoroutine(Load ());
				Application.LoadLevel(23);
			}
			if(rhino2==1){
				if(GUI.Button(new Rect(Screen.width*0.275f, Screen.height*0.64f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[3])){
				   StartCoroutine(Load ());
					Application.LoadLevel(24);
				}
			}else GUI.Button(new Rect(Screen.width*0.285f, Screen.height*0.64f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(rhino3==1){
			   if(GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[4])){
				 StartCoroutine(Load ());
			   	Application.LoadLevel(25);
				}
			}else GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(rhino4==1){
			  if(GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[5])){
				  StartCoroutine(Load ());
				Application.LoadLevel(26);
			 }
			}else GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			
		}
		// Shown after choosing on scene 6; same layout, loading scenes 27 to 30.
		if(hippo==true){
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), selection_screen);
			GUI.Label(new Rect(Screen.width*0.3f, Screen.height*0.001f, 
	                       Screen.width*0.4f, Screen.height*0.175f),
					  "",guiSkin.customStyles[9]);
			if(GUI.Button(new Rect(0*Screen.width,Screen.height*0.8f,
		                       Screen.width*0.15f, Screen.height*0.15f),
		              "",guiSkin.customStyles[0])){
			hippo=false;
		}
			if(GUI.Button(new Rect(Screen.width*0.175f, Screen.height*0.25f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[2])){
			StartCoroutine(Load ());
				Application.LoadLevel(27);
			}
			// The hipo fields hold the Hippo2 to Hippo4 PlayerPrefs values read in Start.
			if(hipo2==1){
				if(GUI.Button(new Rect(Screen.width*0.275f, Screen.height*0.64f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[3])){
				  StartCoroutine(Load ());
					Application.LoadLevel(28);
				}
			}else GUI.Button(new Rect(Screen.width*0.285f, Screen.height*0.64f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(hipo3==1){
			   if(GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[4])){
				  StartCoroutine(Load ());
			   	Application.LoadLevel(29);
			 }
			}else GUI.Button(new Rect(Screen.width*0.500f, Screen.height*0.515f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			if(hipo4==1){
			  if(GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.1f, Screen.height*0.15f),
					   "",guiSkin.customStyles[5])){
				StartCoroutine(Load ());
				 Application.LoadLevel(30);
			 }
			}else GUI.Button(new Rect(Screen.width*0.675f, Screen.height*0.275f,
	                       Screen.width*0.065f, Screen.height*0.135f),
					   "",guiSkin.customStyles[7]);
			
		}
		
		

	}
	IEnumerator Load(){
		// The style is set first so that the following start call uses it.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
		Handheld.StartActivityIndicator();
		// Even a zero-second wait suspends until a later frame, so the coroutine ends only after
		// the calling OnGUI has already requested the scene load.
		yield return new WaitForSeconds(0);
	}
   }
