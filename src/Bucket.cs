using UnityEngine;

public class Bucket : MonoBehaviour
{
    public GameObject waterdroplets;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Bucket")
        {
            other.gameObject.SetActive(false);
           
           // The droplets show for 2 seconds. A second bucket within that time does not extend it,
           // because the first Invoke still hides them.
           waterdroplets.SetActive(true);
            Invoke("WaterDropsFalse", 2f);
        }
    }
    void WaterDropsFalse()
    {
        waterdroplets.SetActive(false);
    }
}
