/*
 * Component whose Start and Update are empty, so it does nothing at runtime.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pauseads : MonoBehaviour {
    private void Start()
    {
    }
    
    private void Update()
    {
    }
}
