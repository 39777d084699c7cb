using UnityEngine;

public class takeScreenShot : MonoBehaviour {
	private string resolution;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Debug capture: forces a 640x1136 windowed resolution and saves a screenshot at twice the
		// screen size.
		if(Input.GetKeyDown(KeyCode.G)){
			Screen.SetResolution(640,1136,false);
			// Screen.width and height may still hold the old size this frame, because
			// SetResolution applies later.
			resolution= ""+Screen.width+"X"+Screen.height;
			Application.CaptureScreenshot("ScreenShot-"+resolution+"-"+PlayerPrefs.GetInt("number",0)+".png",2);
			// The counter persists across runs, so file names keep increasing and never overwrite
			// each other.
			PlayerPrefs.SetInt("number",(PlayerPrefs.GetInt("number",0)+1));
		}
	}
}
