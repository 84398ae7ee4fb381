/*
 * Runs the level scene. Start enables the level object and skybox picked by
 * mainmenumanager.levelnum, clears the per-run coin and bottle counters and shows a banner. The
 * public methods serve UI buttons for pausing, resuming, restarting, moving on, going home and
 * spending a key to continue after failing. Pause and Resume work by setting Time.timeScale and
 * AudioListener.volume together.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject[] Levels;
	public Material[] skyboxes;
	public GameObject pausepannal;
	public GameObject FailPanal;
	public GameObject NotEnoughKeys;

	public GameObject loadingpanal;

	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		// levelnum counts from 1, so level 1 uses element 0 here and in skyboxes; both arrays need
		// at least levelnum entries.
		Levels [mainmenumanager.levelnum - 1].SetActive (true);

		PlayerPrefs.SetInt ("currentcoin", 0);
		PlayerPrefs.SetInt ("currentbottle", 0);

		RenderSettings.skybox = skyboxes [mainmenumanager.levelnum - 1];
		AdsScript.ShowTopLeftBanner ();
		
	}

	// Update is called once per frame
	void Update () {
		
		
	}

	public void Next()
	{
		



		loadingpanal.SetActive (true);


		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) 
		{
		}

		// Levels run up to 15; finishing level 15 loads scene 0 instead of reloading the level
		// scene.
		if (mainmenumanager.levelnum < 15) {
			mainmenumanager.levelnum++;
			Application.LoadLevel (1);
		} else {
			Application.LoadLevel (0);
		}
	}

	public void Home()
	{
		Time.timeScale = 1f;
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowAdOnLevelCompleteOrPause ();
		Application.LoadLevel (0);
	}

	public void Restart()
	{
		loadingpanal.SetActive (true);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowBackint ();


		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		Application.LoadLevel (1);
	}

	public void Pause()
	{
		Time.timeScale = 0f;
		AudioListener.volume = 0f;
		pausepannal.SetActive (true);
		AdsScript.RemoveTopLeftBanner ();
		AdsScript.ShowAdOnLevelCompleteOrPause ();
	}

	public void Resume()
	{
		AdsScript.ShowTopLeftBanner ();
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		pausepannal.SetActive (false);
	}

	public void SaveMe()
	{
		if (PlayerPrefs.GetInt ("keys") >= 1) {

			FailPanal.SetActive (false);
			AdsScript.RemoveTopRightBanner ();
			AdsScript.ShowBackint ();

			// Spends one key; currentkeys is lowered too, but never below zero.
			PlayerPrefs.SetInt ("keys", (PlayerPrefs.GetInt ("keys") - 1));

			if (PlayerPrefs.GetInt ("currentkeys") > 0) {
				PlayerPrefs.SetInt ("currentkeys", (PlayerPrefs.GetInt ("currentkeys") - 1));
			} else {
				
			}
			Time.timeScale = 1f;
			AudioListener.volume = 1f;
		} else {
			NotEnoughKeys.SetActive (true);
		}
	}

	public void BackFromNotEnoughCoins()
	{
		NotEnoughKeys.SetActive (false);
	}


}
