/*
 * MonoBehaviour whose Start and Update methods contain no statements.
 */
using UnityEngine;
using UnityEngine.UI;


public class missionsetads : MonoBehaviour {
    private void Start()
    {
    }
    
    private void Update()
    {
    }
}
