/*
 * Exposes a public GameObject array that is filled in the Unity inspector.
 */
using UnityEngine;

public class DailyChallange1 : MonoBehaviour
{
    public GameObject[] DailyChallange;
    void Start()
    {

    }
    
    void Update()
    {

    }
}
