using UnityEngine;

/// <summary>
/// An animal's attack: it runs at its target and, once within its attack distance, starts the blood
/// screen, which GamePlay turns into a fail.
/// </summary>
public class Attack_AI : MonoBehaviour {
	public static bool isDrawBloodTexture;
	public Transform target;
	public float speed;
	public float attackDistance;

	// Update is called once per frame
	void Update () {
		// It stands still while the pause, fail or clear screen is up.
		if(GamePlay.isRedarShowing){
			return;
		}
		if(Vector3.Distance(transform.position, target.position) <= attackDistance){
			isDrawBloodTexture = true;
		}else{
			transform.LookAt(target);
			transform.Translate(Vector3.forward*Time.deltaTime*speed);
		}
	}
}
