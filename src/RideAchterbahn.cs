using UnityEngine;

public class RideAchterbahn : MonoBehaviour {
	private GameObject zug_01;
	private Animation zug_01_anim; 
	
	void Awake() {
		// Find returns null if the child is missing, so this throws.
		zug_01 = transform.Find("achterbahn_zug1").gameObject;
		zug_01_anim = zug_01.GetComponent<Animation>();
	}

	// Use this for initialization
	void Start () {
		zug_01_anim.Play ("fahren_loop");
	}

	// Sets the Animation on loop.  
	void Update () {
		// Restarting a stopped clip keeps the train circling, whatever the clip's wrap mode.
		if (zug_01_anim.IsPlaying ("fahren_loop") == false) {
			zug_01_anim.Play ("fahren_loop");
		}
	}
}
