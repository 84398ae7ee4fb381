/*
 * Main menu buttons: Start restores normal time scale and volume, Play loads the SelectRobot
 * scene, and RateUS and More open store pages.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class mianmenu : MonoBehaviour
{
    public GameObject levelpannel;
    public GameObject mainmenupannel;
    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
        if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
    public void Play()
    {
        // The scene must be in the build settings under this exact name, or LoadScene fails.
        SceneManager.LoadScene("SelectRobot");
    }
    public void RateUS()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.runnergame");
    }

    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
    }

}
