/*
 * Checks saved progress against a chain of nine missions when the scene starts and shows the
 * mission set for the current stage. The stage is stored in the missioncompleted preference. Each
 * block needs its own stage value plus thresholds on coins, bottles, magnets, skateboards or
 * purchases, then advances the stage by one and grants a reward. Because the blocks run in order
 * and read the values just written, one Start can clear several stages.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManageMissionSets : MonoBehaviour {

	public GameObject[] MissionSets;
	public static bool mission1 = false;
	public static bool mission2;
	public static bool mission3;
	public static bool mission4;
	public static bool mission5;
	public static bool mission6;
	public static bool mission7;
	public static bool mission8;
	public static bool mission9;
	/// <summary>
	/// Set to 1 in Start when any mission was completed on this run; otherwise it stays at 0.
	/// </summary>
	public static int mission;



	// Use this for initialization
	void Start () 
	{
		mission = 0;

			print (PlayerPrefs.GetInt ("Magnet"));

			// Example: with 250 coins, 2 bottles, 1 magnet and stage 0, this check passes. The
			// stage becomes 1 and coins become 750, which already meets the next block's coin
			// threshold if its magnet and skateboard counts are met.
			if (PlayerPrefs.GetInt ("coins") >= 250 //Coins
				&& PlayerPrefs.GetInt ("missioncompleted") == 0 
				&& PlayerPrefs.GetInt ("bottle") >= 2  //Bottle
				&& PlayerPrefs.GetInt ("Magnet") >= 1) //Magnet
			{   	
				PlayerPrefs.SetInt ("missioncompleted", 1);
				mission = 1;
				PlayerPrefs.SetInt ("coins",(PlayerPrefs.GetInt ("coins"))+500);
			}

			if (PlayerPrefs.GetInt ("coins") >= 750   //Coins
				&& PlayerPrefs.GetInt ("missioncompleted") == 1 
				&& PlayerPrefs.GetInt ("Magnet") >= 4   //Magnet
				&& PlayerPrefs.GetInt ("SkateBoard") >= 2) //SkateBoard
			{   	
				PlayerPrefs.SetInt ("missioncompleted", 2);
				mission = 1;
				PlayerPrefs.SetInt ("bottle",(PlayerPrefs.GetInt ("bottle"))+2);
			}

			if (PlayerPrefs.GetInt ("coins") >= 1000  //Coins
				&& PlayerPrefs.GetInt ("missioncompleted") == 2 
				&& PlayerPrefs.GetInt ("bottle") >= 4   //Bottle
				&& PlayerPrefs.GetInt ("SkateBoard") >= 12  //SkateBoard
				&& PlayerPrefs.GetInt ("BuyStefani") == 1)  //Stefani
			{   	
				PlayerPrefs.SetInt ("missioncompleted", 3);
				mission = 1;
				// This stage pays out keys, which LevelManager.SaveMe spends to continue after
				// failing.
				PlayerPrefs.SetInt ("keys",(PlayerPrefs.GetInt ("keys"))+3);
			}

			if (PlayerPrefs.GetInt ("coins") >= 2500   //Coins
				&& PlayerPrefs.GetInt ("missioncompleted") == 3 
				&& PlayerPrefs.GetInt ("bottle") >= 6   //Bottle
				&& PlayerPrefs.GetInt ("BuyJasper") == 1  //Jasper 
				&& PlayerPrefs.GetInt ("BuyCab2") == 1)  //Cab2
			{   	
				PlayerPrefs.SetInt ("missioncompleted", 4);
				mission = 1;
				PlayerPrefs.SetInt ("coins",(PlayerPrefs.GetInt ("coins"))+1000);
			}

			if (PlayerPrefs.GetInt ("coins") >= 5000 //Coins
				&& PlayerPrefs.GetInt ("missioncompleted") == 4 
				&& PlayerPrefs.GetInt ("bottle") >= 10)   //Bottle
			{   	
				PlayerPrefs.SetInt ("missioncompleted", 5);
				mission = 1;
				PlayerPrefs.SetInt ("bottle",(PlayerPrefs.GetInt ("bottle"))+5);
			}

			if (PlayerPrefs.GetInt ("coins") >= 10000//Coins
				&& PlayerPrefs.GetInt ("missioncompleted") == 5) 
			{   	
				PlayerPrefs.SetInt ("missioncompleted", 6);
				mission = 1;
				PlayerPrefs.SetInt ("coins",(PlayerPrefs.GetInt ("coins"))+5000);
			}

			if (PlayerPrefs.GetInt ("coins") >= 50000  //Coins
				&& PlayerPrefs.GetInt ("missioncompleted") == 6 
				&& PlayerPrefs.GetInt ("BuyCab3") == 1)   //Cab3
			{   	
				PlayerPrefs.SetInt ("missioncompleted", 7);
				mission = 1;
				PlayerPrefs.SetInt ("coins",(PlayerPrefs.GetInt ("coins"))+10000);
			}

			if (PlayerPrefs.GetInt ("coins") >= 1000000  //Coins
				&& PlayerPrefs.GetInt ("missioncompleted") == 7 
				&& PlayerPrefs.GetInt ("BuyGoogle2") == 1)   //Google2
			{   	
				PlayerPrefs.SetInt ("missioncompleted", 8);
				mission = 1;
				PlayerPrefs.SetInt ("coins",(PlayerPrefs.GetInt ("coins"))+20000);
			}

			if (PlayerPrefs.GetInt ("coins") >= 5000000  //Coins
				&& PlayerPrefs.GetInt ("missioncompleted") == 8 
				&& PlayerPrefs.GetInt ("bottle") >= 50)   //Bottle
			{   	
				PlayerPrefs.SetInt ("missioncompleted", 9);
				mission = 1;
				PlayerPrefs.SetInt ("coins",(PlayerPrefs.GetInt ("coins"))+25000);
			}



		// The stage runs from 0 to 9, so MissionSets needs ten entries, one per stage; the last
		// set is shown once all nine missions are done.
		MissionSets[PlayerPrefs.GetInt ("missioncompleted")].SetActive (true);
	}

	void Update () {
	}

}
