using UnityEngine;

public class Camera_Rotate : MonoBehaviour {
	public Transform target;
	public int speed;
	private int i;
	void Start () {
	
	
	}
	// Update is called once per frame
	void Update () {
		// Looking at the target first makes local right tangent to it, so the camera circles it.
		transform.LookAt(target);
		transform.Translate(Vector3.right*Time.deltaTime*speed);
	
	}
}
