/*
 * Counts down from the inspector value timer and shows what remains as MM:SS. Start copies timer
 * into the static myTimer, so all instances share one value. Update subtracts frame time, replays
 * the tick while time remains, and at zero sets isGameOver and clamps.
 */
using UnityEngine;

[RequireComponent (typeof(AudioSource))]
public class timerClass : MonoBehaviour {
	public GUISkin guiskin;
	public static float myTimer;
	public float timer;
	public Texture timerframe;
	public bool isGameOver;
	public string textTime;
	
	private int minutes;
	private int seconds;
	private int fraction;
	private bool isInMyTimer;

	public AudioClip tictic;
	public float minDelay = 0.08f;
	public float maxDelay = 0.09f;
	// Use this for initialization
	void Start () {
		minutes=0;
		seconds=0;
		fraction=0;
		myTimer=timer;
	}
	
	// Update is called once per frame
	void Update () {
		myTimer -= Time.deltaTime;
		isInMyTimer=true;
		// The float is cast to int before dividing, so fractions are dropped: 125.7 becomes 125,
		// giving 2 minutes and 5 seconds, shown as 02:05.
		minutes=(int)myTimer/60;
		seconds=(int)myTimer%60;
		
		// Plays the tick clip again a random 0.08-0.09s after the last one ends, only while time
		// remains.
		if(myTimer >= 0 && !GetComponent<AudioSource>().isPlaying){
			float delay = Random.Range(minDelay,maxDelay);
			GetComponent<AudioSource>().clip = tictic;
			GetComponent<AudioSource>().PlayDelayed(delay);
		}

		// After clamping, each frame dips slightly below zero and is clamped again; the int cast
		// of that is 0, so the display holds 00:00.
		if(myTimer <=0){
			isGameOver=true;
			myTimer=0f;	
		}
	}
	void OnGUI(){
		textTime=minutes.ToString("00")+":"+seconds.ToString("00");
		// This raw-number branch draws only while isInMyTimer is false, which lasts until the
		// first Update.
		if(isInMyTimer==false){
		
	   GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.004f, 
	                       Screen.width*0.25f, Screen.height*0.06f),
					   "",guiskin.customStyles[0]);
		GUI.Label(new Rect(Screen.width*0.33f, Screen.height*0.007f, 
	                       Screen.width*0.2f, Screen.height*0.4f),
					   ""+myTimer,guiskin.customStyles[1]);
		}
		
		if(isInMyTimer==true){
	     
	   GUI.Label(new Rect(Screen.width*0.2f, Screen.height*0.004f, 
	                       Screen.width*0.25f, Screen.height*0.06f),
					   "",guiskin.customStyles[0]);
		GUI.Label(new Rect(Screen.width*0.33f, Screen.height*0.007f, 
	                       Screen.width*0.2f, Screen.height*0.4f),
					   textTime,guiskin.customStyles[1]);
		}
	}
}
