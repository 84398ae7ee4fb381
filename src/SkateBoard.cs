/*
 * Handles a skateboard power-up. Touching a SkateBoard-tagged trigger swaps the cab player for a
 * skateboard player after a 0.7 s effect, and FixedUpdate swaps it back after 10 seconds.
 */
using UnityEngine;

public class skateboard : MonoBehaviour
{
	public GameObject SkateBoardPlayer,CabPlayer,magic;
	private bool skateboardcarry;
	public static float time = 0;
	public AudioSource magicsound;
	public GameObject SkateBoardImage;
    // Start is called before the first frame update
    void Start()
    {
        time = 0;
    }
  
    // Update is called once per frame
    void Update()
    {
    	
    }

    void FixedUpdate()
    {
    	if(skateboardcarry)
		{
			// Inside FixedUpdate, Time.deltaTime returns the fixed step, so time counts seconds of
			// riding; it is static and shared by every instance.
			time = time + 1 * Time.deltaTime;
			if(time >= 10f)
			{
				skateboardcarry=false;
				magic.SetActive(true);
				SkateBoardPlayer.SetActive(false);
				magicsound.Play();
				time = 0;
				SkateBoardImage.SetActive(false);
				Invoke("magicfalse",.7f);
			}
		}
    }

    private void OnTriggerEnter(Collider other)
	{
		if(other.tag == "SkateBoard") {
			other.gameObject.SetActive(false);
            CabPlayer.SetActive(false);
			magic.SetActive(true);
			magicsound.Play();
			// Turning the image off before turning it on makes its OnEnable run again, even when
			// it was already showing.
			if(SkateBoardImage.activeSelf)
			{
				SkateBoardImage.SetActive(false);
			}
			SkateBoardImage.SetActive(true);
			Invoke("ActiveSkateboard",.7f);
			PlayerPrefs.SetInt("SkateBoard",PlayerPrefs.GetInt("SkateBoard")+1);
		
		}
	}

	/// <summary>
	/// A second pickup during a ride does not reset time, so the ride still ends 10 s after the
	/// first.
	/// </summary>
	void ActiveSkateboard()
	{
		magic.SetActive(false);
		skateboardcarry = true;
        SkateBoardPlayer.SetActive(true);
	}

    void magicfalse()
    {	
        magic.SetActive(false);
        CabPlayer.SetActive(true);
    }
}
