/*
 * Runs one character's shop entry. Update shows either Select or the buy controls based on the
 * saved "BuyStefani" flag. BuyStefaniCharachter spends 1000 coins to set that flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyStefani : MonoBehaviour
{
    public GameObject Select;
    public GameObject BuyText;
    public GameObject Buy;
    public GameObject buyjaspertext;
    public GameObject buyjasperbutton;
    public GameObject NotEnoughcoins;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, so the buttons switch as soon as a purchase saves the flag.
        if (PlayerPrefs.GetInt("BuyStefani") == 1)
        {
            Select.SetActive(true);
            BuyText.SetActive(false);
            Buy.SetActive(false);
        }
        else
        {
            Select.SetActive(false);
            BuyText.SetActive(true);
            Buy.SetActive(true);
            
           
        }
        buyjasperbutton.SetActive(false);
        buyjaspertext.SetActive(false);

    }

    public void BuyStefaniCharachter()
    {
        // Example: 1500 coins saves the flag and leaves 500; 999 changes nothing and shows
        // NotEnoughcoins.
        if(PlayerPrefs.GetInt("coins")>=1000)
        {
            PlayerPrefs.SetInt("BuyStefani", 1);
            PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") - 1000);
        }
        else
        {
            NotEnoughcoins.SetActive(true);
        }
    }
    
    
}
