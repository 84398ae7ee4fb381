/*
 * Level-select screen: a button stores its level number in mainmenumanager.levelnum, shows a
 * loading image and, after a four-second wait, loads the level scene; Back returns to the
 * robot-select scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelectionManager : MonoBehaviour {

	public GameObject loadingImage;
	public Button[] levelButtons;
	public Button[] lckedButtons;

	// Called by a level button: the level scene reads the level from mainmenumanager.levelnum.
	public void SelectLevel(int level)
	{
		mainmenumanager.levelnum = level;
		loadingImage.SetActive (true);
		StartCoroutine (LoadScene ());
	}

	IEnumerator LoadScene()
	{
		yield return new WaitForSeconds (4f);
		// Resets time scale and volume in case an earlier pause left them at zero.
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		SceneManager.LoadScene ("Scene");
	}

	public void Back()
	{
		
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		SceneManager.LoadScene ("SelectRobot");
	}
}
