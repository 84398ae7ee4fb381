/*
 * Drives the main menu's panel flow: a timed loading screen, then the main menu, character
 * selection, level selection, missions and daily challenge panels, switched by turning GameObjects
 * on and off from UI button handlers. Choices of character, cab and goggles are read from which
 * preview object is active and checked against purchase flags in PlayerPrefs. They are stored in
 * static fields, together with the chosen level, so they can still be read after scene 1 loads.
 * Banner and interstitial ads are shown or removed around these transitions through AdsScript,
 * with some calls gated on the ADSUNLOCK preference.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainmenumanager : MonoBehaviour
{
    /// <summary>
    /// These static selections can be read after the scene changes; 0 is the default and the
    /// fallback for any locked choice.
    /// </summary>
    public static int charachternum;
    public static int cabnum;
    public static int gogglenum;
    public GameObject MainMenu, LevelSelection,Loading,CharachterSelection,CharachterSelectionScene,MissionPannal,dailychallange,img;
    public GameObject[] Players,Cabs,Gogglles,SelectionImages,Selections;
    public GameObject menuBtns;
    public GameObject privacy;
    public static int levelnum = 0;
    void Start()
    {
        AdsScript.ShowTopLeftBanner();

        // An unset DIS key reads as 0, so img shows on first launch until disoff stores 1.
        if(PlayerPrefs.GetInt("DIS")==0)
        {
            img.SetActive(true);
        }
        if (PlayerPrefs.GetInt("DIS") != 0)
        {
            img.SetActive(false);
        }
        Loading.SetActive(true);
        // Invoke finds GoToMain by its string name, so renaming that method leaves the loading
        // screen open for good.
        Invoke("GoToMain",3f);
        if(PlayerPrefs.GetInt("PrivacyPolicy")==1)
        {
            privacy.SetActive(false);
        }
    }

    /// <summary>
    /// Persists DIS as 1, so later launches hide img in Start; dison only shows it for the current
    /// session.
    /// </summary>
    public void disoff()
    {
        PlayerPrefs.SetInt("DIS", 1);
        img.SetActive(false);
    }
    public void dison()
    {
        img.SetActive(true);
    }
    public void policy()
    {
        Application.OpenURL("https://studio.example/privacy-policy.html");
    }

    void Update()
    {

    }
    
    void GoToMain()
    {
        Loading.SetActive(false);
        MainMenu.SetActive(true);
    }

    public void Play()
    {
        MainMenu.SetActive(false);
        CharachterSelection.SetActive(true);
        CharachterSelectionScene.SetActive(true);
    }

    public void OpenUrl(string s)
    {
        Application.OpenURL(s);
    }
    
    /// <summary>
    /// Checks each slot in order and takes the first active one; a later slot counts only if its
    /// purchase key is 1. Example: Players[2] active with BuyJasper unset falls to the else branch,
    /// and charachternum becomes 0.
    /// </summary>
    public void SelectCharachter()
    {
        if (Players[0].activeSelf)
        {
            charachternum = 0;
        }
        else if (Players[1].activeSelf && PlayerPrefs.GetInt("BuyStefani") == 1)
        {
            charachternum = 1;
        }
        else if (Players[2].activeSelf && PlayerPrefs.GetInt("BuyJasper") == 1)
        {
            charachternum = 2;
        }
        else
        {
            charachternum = 0;    
        }
        if (Cabs[0].activeSelf)
        {
            cabnum = 0;
        }
        else if (Cabs[1].activeSelf && PlayerPrefs.GetInt("BuyCab2") == 1)
        {
            cabnum = 1;
        }
        else if (Cabs[2].activeSelf && PlayerPrefs.GetInt("BuyCab3") == 1)
        {
            cabnum = 2;
        }
        else
        {
            cabnum = 0;
        }
        // Goggles have two slots, so Gogglles needs at least two elements, while Players and Cabs
        // need three.
        if (Gogglles[0].activeSelf)
        {
            gogglenum = 0;
        }
        else if (Gogglles[1].activeSelf && PlayerPrefs.GetInt("BuyGoogle2") == 1)
        {
            gogglenum = 1;
        }
        else
        {
            gogglenum = 0;
        }

        CharachterSelection.SetActive(false);
        CharachterSelectionScene.SetActive(false);
        LevelSelection.SetActive(true);
    }

    /// <summary>
    /// i is stored in levelnum before build index 1 loads, so that scene can read it back.
    /// </summary>
    public void SelectLevel(int i)
    {
        AdsScript.RemoveTopLeftBanner();
        AdsScript.ShowBackint();
        levelnum = i;
        Loading.SetActive(true);
        Application.LoadLevel(1);
    }
    public void Missions()
    {
        AdsScript.RemoveTopLeftBanner();
        MissionPannal.SetActive(true);
        MainMenu.SetActive(false);
    }
    /// <summary>
    /// The banner returns only while ADSUNLOCK is 0.
    /// </summary>
    public void BackFromMissions()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            AdsScript.ShowTopLeftBanner();
        }
        MissionPannal.SetActive(false);
        MainMenu.SetActive(true);
    }


    /// <summary>
    /// Each of these handlers leaves exactly one preview active in its array, which is the state
    /// SelectCharachter reads.
    /// </summary>
    public void Pearl()
    {
        Players[0].SetActive(true);
        Players[1].SetActive(false);
        Players[2].SetActive(false);
    }
    public void Jasper()
    {
        Players[0].SetActive(false);
        Players[1].SetActive(false);
        Players[2].SetActive(true);
    }
    public void Stefani()
    {
        Players[0].SetActive(false);
        Players[2].SetActive(false);
        Players[1].SetActive(true);
    }
    public void Cab1()
    {
        Cabs[0].SetActive(true);
        Cabs[1].SetActive(false);
        Cabs[2].SetActive(false);
    }
    public void Cab2()
    {
        Cabs[0].SetActive(false);
        Cabs[1].SetActive(true);
        Cabs[2].SetActive(false);
    }
    public void Cab3()
    {
        Cabs[0].SetActive(false);
        Cabs[1].SetActive(false);
        Cabs[2].SetActive(true);
    }
    public void Goggle1()
    {
        Gogglles[0].SetActive(true);
        Gogglles[1].SetActive(false);
    }
    public void Goggle2()
    {
        Gogglles[0].SetActive(false);
        Gogglles[1].SetActive(true);
    }
    /// <summary>
    /// Keeps SelectionImages and Selections at the same active index, here 0; CabsSelection uses 1
    /// and GoggleSelection uses 2.
    /// </summary>
    public void Charachterselection()
    {
        SelectionImages[0].SetActive(true);
        SelectionImages[1].SetActive(false);
        SelectionImages[2].SetActive(false);
        Selections[0].SetActive(true);
        Selections[1].SetActive(false);
        Selections[2].SetActive(false);
    }
    public void CabsSelection()
    {
        SelectionImages[0].SetActive(false);
        SelectionImages[1].SetActive(true);
        SelectionImages[2].SetActive(false);
        Selections[0].SetActive(false);
        Selections[1].SetActive(true);
        Selections[2].SetActive(false);
    }
    public void GoggleSelection()
    {
        SelectionImages[0].SetActive(false);
        SelectionImages[1].SetActive(false);
        SelectionImages[2].SetActive(true);
        Selections[0].SetActive(false);
        Selections[1].SetActive(false);
        Selections[2].SetActive(true);
    }
    public void DailyChallange()
    {
        dailychallange.SetActive(true);
        MainMenu.SetActive(false);
    }
    public void backfromdailychallange()
    {
        if(PlayerPrefs.GetInt("ADSUNLOCK")==0)
        {
        }
        dailychallange.SetActive(false);
        MainMenu.SetActive(true);
    }
    /// <summary>
    /// Unlike backfromcharachterselection, this path removes the banner and shows the ad without
    /// checking ADSUNLOCK.
    /// </summary>
    public void backfromlevelselection()
    {
        AdsScript.RemoveTopLeftBanner();
        AdsScript.ShowAdOnLevelCompleteOrPause();
        LevelSelection.SetActive(false);
        CharachterSelection.SetActive(true);
        CharachterSelectionScene.SetActive(true);
    }
    public void backfromcharachterselection()
    {
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            AdsScript.RemoveTopLeftBanner();
            AdsScript.ShowAdOnLevelCompleteOrPause();
        }
        MainMenu.SetActive(true);
        CharachterSelection.SetActive(false);
        CharachterSelectionScene.SetActive(false);
    }
}
