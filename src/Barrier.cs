/*
 * Reacts to trigger contact with objects tagged "Barrier". Each hit stops the SplineWalker on
 * PlayerCube, hides a heart, destroys the barrier and invokes a method two seconds later that sets
 * Speed back to 1. The active-Player path also plays the "hurt" animation and switches off the
 * current control scheme until speedup restores it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Barrier : MonoBehaviour
{
    /// <summary>
    /// Static, so every Barrier instance shares one hit count; Start sets it back to 0.
    /// </summary>
    public static int hurt = 0;
    public GameObject[] hearts;
    Animator anim;
    public GameObject Player;
    public GameObject PlayerCube;
    /// <summary>
    /// 1 means speedup must turn tilt back on, 2 means touch, 0 means nothing to restore.
    /// </summary>
    int control;
    public GameObject LevelFail;
    // Start is called before the first frame update
    void Start()
    {
        hurt = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Barrier" && Player.activeSelf )
        {

            PlayerCube.GetComponent<SplineWalker>().Speed = 0;

            // Example: the first hit hides hearts[0] and leaves hurt at 1; the second hides
            // hearts[1].
            if(hurt == 0)
            {
                hearts[0].SetActive(false);
            }
            if (hurt == 1)
            {
                hearts[1].SetActive(false);
            }

            anim = Player.GetComponent<Animator>();
            anim.SetBool("hurt", true);
            // Tilt is checked first, so only one scheme is switched off.
            if (choosecontrol.tilt)
            {
                control = 1;
                choosecontrol.tilt = false;
            }
            else if (choosecontrol.touch)
            {
                control = 2;
                choosecontrol.touch = false;
            }
            else
            {

            }

            Destroy(other.gameObject);
            Invoke("speedup", 2f);
            // Checked before the increment, so the second hit (hurt 1) shows LevelFail and sets
            // timeScale to 0.
            if (hurt >= 1)
            {
                LevelFail.SetActive(true);
                Time.timeScale = 0f;
                AdsScript.RemoveTopLeftBanner();
                AdsScript.ShowAdOnLevelCompleteOrPause();              
            }
            hurt++;
        }

        // This path sets skateboard.time to 10 and does not touch the Animator.
        if (other.tag == "Barrier" && !Player.activeSelf)
        {
           

            if (hurt == 0)
            {
                hearts[0].SetActive(false);
            }
            if (hurt == 1)
            {
                hearts[1].SetActive(false);
            }

            PlayerCube.GetComponent<SplineWalker>().Speed = 0;
            skateboard.time = 10;
            Destroy(other.gameObject);
            Invoke("speedup1", 2f);
            if (hurt >= 1)
            {
                LevelFail.SetActive(true);
                Time.timeScale = 0f;
            }

            hurt++;
        }
    }
    void speedup()
    {
        if (control == 1)
        {
            control = 0;
            choosecontrol.tilt = true;
        }
        else if (control==2)
        {
            control = 0;
            choosecontrol.touch = true;
        }
        else
        {

        }
        // anim was assigned in OnTriggerEnter before this call was invoked.
        anim.SetBool("hurt", false);
        PlayerCube.GetComponent<SplineWalker>().Speed = 1;
        
    }
    void speedup1()
    {
        if (control == 1)
        {
            control = 0;
            choosecontrol.tilt = true;
        }
        else if (control == 2)
        {
            control = 0;
            choosecontrol.touch = true;
        }
        else
        {

        }
        PlayerCube.GetComponent<SplineWalker>().Speed = 1;
    }
}
