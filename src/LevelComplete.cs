/*
 * Ends a level when the player's trigger touches an object tagged End. Input flags are cleared,
 * unlock progress is saved, and a fall animation starts while FixedUpdate slides the player toward
 * Endcube. The EndDrop coroutine then plays the splash and rain, stops the slide and shows the
 * level-complete panel.
 */
using UnityEngine;
using System.Collections;

public class LevelComplete : MonoBehaviour {

	bool move;
	public GameObject player;
	public GameObject Endcube;
	public GameObject sidecam;
	public GameObject backcam;
	Animator anim;

	public GameObject LevelCompletePannal;

	public AudioSource watersplash;
	public GameObject rain;
	public GameObject rainimage;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void FixedUpdate()
	{
		if (move == true) {
			// Moves at most 1.5 units per second and stops exactly on Endcube's position.
			player.transform.position = Vector3.MoveTowards (player.transform.position, Endcube.transform.position, (1.5f * Time.deltaTime));
		}
		
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "End") {
			choosecontrol.touch = false;
			choosecontrol.tilt = false;



			// Stores the highest level number completed as the unlock progress.
			PlayerPrefs.SetInt ("unlockstatus", System.Math.Max (PlayerPrefs.GetInt ("unlockstatus"), mainmenumanager.levelnum));

			anim = player.GetComponent<Animator> ();
			anim.SetBool ("fall", true);
			move = true;
			StartCoroutine (EndDrop());
			
		}
	}

	IEnumerator EndDrop()
	{
		

		// The three waits add up to 3.2 + 1.2 + 0.6 = 5 seconds before the panel appears.
		yield return new WaitForSeconds (3.2f);
		watersplash.Play ();
		rain.SetActive (true);
		yield return new WaitForSeconds (1.2f);
		rainimage.SetActive (true);
		yield return new WaitForSeconds (0.6f);

		move = false;
		LevelCompletePannal.SetActive (true);

		AdsScript.RemoveTopLeftBanner ();

		AdsScript.ShowAdOnLevelCompleteOrPause ();
	}

}
