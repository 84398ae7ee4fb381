using UnityEngine;
using UnityEngine.UI;
public class CharachterSelection : MonoBehaviour
{
        
    public GameObject[] Players;

    // Start is called before the first frame update
    void Start()
    {
        // charachternum must be a valid index into Players. This line only switches that character
        // on.
        Players[mainmenumanager.charachternum].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
