/*
 * On start, activates one entry of Gogglles, picked by the static mainmenumanager.gogglenum value.
 */
using UnityEngine;

public class GoggleManager : MonoBehaviour
{
    public GameObject[] Gogglles;
    void Start()
    {
        // Only values 0 and 1 activate anything, and no entry is switched off here.
        if(mainmenumanager.gogglenum == 0)
        {
            Gogglles[0].SetActive(true);

        }
        else if (mainmenumanager.gogglenum == 1)
        {
            Gogglles[1].SetActive(true);
        }
    }
    
    void Update()
    {
        
    }
}
