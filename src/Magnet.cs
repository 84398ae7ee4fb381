/*
 * Gives the player a ten-second coin magnet after touching an object tagged Magnet. The pickup
 * hides that object, adds one to the Magnet preference that ManageMissionSets checks, and sets
 * magnetCarry. Update then keeps the hand mesh and magnet icon shown and the coin list fresh,
 * while FixedUpdate counts the window down and pulls nearby coins toward the hand.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Magnet : MonoBehaviour {

	public Transform player;
	public float Speed;
	bool magnetCarry = false;
	float time = 0f;

	public GameObject[] COINS;
	public GameObject handmagnet;

	public GameObject magneteffect;

	public AudioSource magnetaudio;

	public GameObject magnetimage;

	// Use this for initialization
	void Start () {
		COINS = GameObject.FindGameObjectsWithTag ("coins");
		handmagnet = GameObject.FindGameObjectWithTag ("hand");
	}
	
	// Update is called once per frame
	void Update () {
		if (magnetCarry == false) {
			handmagnet = GameObject.FindGameObjectWithTag ("hand");
			handmagnet.GetComponent<MeshRenderer> ().enabled = false;

			magnetimage.SetActive (false);
		} else if (magnetCarry == true) {
			COINS = GameObject.FindGameObjectsWithTag ("coins");
			handmagnet = GameObject.FindGameObjectWithTag ("hand");
			handmagnet.GetComponent<MeshRenderer> ().enabled = true;
			magnetimage.SetActive (true);
		} else {
		
		}
	}

	void FixedUpdate()
	{
		if (magnetCarry == true) {
			// A second pickup during the window leaves time as it is, so it does not restart the
			// ten seconds.
			time = time + 1f * Time.deltaTime;
			if (time >= 10f) {
				magnetCarry = false;
				time = 0f;
				magneteffect.SetActive (false);
			}
			foreach(GameObject coin in COINS)
			{   
				handmagnet = GameObject.FindGameObjectWithTag ("hand");
				if (handmagnet != null) {
					var Distance = Vector3.Distance (handmagnet.transform.position, coin.transform.position);
					// Only coins within 1 unit of the hand move, at 4 units per second along the
					// line to it.
					if (Distance < 1f) {
						coin.transform.Translate ((handmagnet.transform.position - coin.transform.position).normalized *4f* Time.deltaTime, Space.World);
					}
				}
			} 
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Magnet") {


			if (magnetimage.activeSelf == true) {
				magnetimage.SetActive (false);
			}

			other.gameObject.SetActive (false);
			magnetaudio.Play ();
			magnetCarry = true;

			handmagnet = GameObject.FindGameObjectWithTag ("hand");
			handmagnet.GetComponent<MeshRenderer> ().enabled = true;
			magneteffect.SetActive (true);
			PlayerPrefs.SetInt ("Magnet", (PlayerPrefs.GetInt ("Magnet") + 1));
		}
	}
}
