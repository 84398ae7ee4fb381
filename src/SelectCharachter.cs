/*
 * Runs a two-character picker. next and prev switch between the jasper and girl objects and show
 * either the select button or an unlock message, based on the coin balance in PlayerPrefs. Select
 * records the visible character as an integer under the player key and loads the level selection
 * scene. Back returns to the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class selectcharachter : MonoBehaviour
{
    public GameObject jasper;
    public GameObject girl;
    public GameObject select;
    public GameObject unlocktext;
    // Start is called before the first frame update
    void Start()
    {
        // Resets time scale and volume so the picker runs normally even if an earlier scene left
        // them changed.
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Toggles between the two characters. Switching to girl always enables select. Jasper is
    /// selectable only with at least 1000 "coins", which is checked but not spent.
    /// </summary>
    public void next()
    {
        if (jasper.activeSelf)
        {
            unlocktext.SetActive(false);
            select.SetActive(true);
            jasper.SetActive(false);
            girl.SetActive(true);
        }
        else if (girl.activeSelf)
        {
            if (PlayerPrefs.GetInt("coins") >= 1000)
            {
                unlocktext.SetActive(false);
                select.SetActive(true);
            }
            else
            {
                unlocktext.SetActive(true);
                select.SetActive(false);
            }
            jasper.SetActive(true);
            girl.SetActive(false);
        }
        else
        {

        }
    }
    /// <summary>
    /// Works the same as next: with only two characters, going back and going forward both switch
    /// to the other one.
    /// </summary>
    public void prev()
    {
       
        if (jasper.activeSelf)
        {
            unlocktext.SetActive(false);
            select.SetActive(true);
            jasper.SetActive(false);
            girl.SetActive(true);
        }
        else if (girl.activeSelf)
        {
            if (PlayerPrefs.GetInt("coins") >= 1000)
            {
                unlocktext.SetActive(false);
                select.SetActive(true);
            }
            else
            {
                unlocktext.SetActive(true);
                select.SetActive(false);
            }
            jasper.SetActive(true);
            girl.SetActive(false);
        }
        else
        {
           
        }

    }
    
    /// <summary>
    /// Stores 2 for jasper and 1 for girl; if neither is active, the earlier player value stays as
    /// it was.
    /// </summary>
    public void Select()
    {
        
        if (jasper.activeSelf)
        {
            PlayerPrefs.SetInt("player", 2);
        }
        else if (girl.activeSelf)
        {
            PlayerPrefs.SetInt("player", 1);
        }
        else
        {
           
        }
        SceneManager.LoadScene("LevelSelection");
    }
    public void Back()
    {
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
        SceneManager.LoadScene("MainMenu");
    }
}
