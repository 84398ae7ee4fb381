using UnityEngine;

public class ManageDailyChallanges : MonoBehaviour {

	int days;
	public GameObject[] dailychallanges;

	// Use this for initialization
	void Start () {
	
		}


	// Update is called once per frame
	void Update () {
		print (days);
		// days indexes dailychallanges, so it must stay below the array length.
		dailychallanges [days].SetActive (true);
	}
}
