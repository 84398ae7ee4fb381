/*
 * Watches two static flags each frame. When either one is 1, it clears that flag and shows the
 * matching banner, shows a reward banner 2 s later, and hides that 2 s after.
 */
using UnityEngine;
using UnityEngine.UI;

public class showmissionbanner : MonoBehaviour {
    public GameObject DailyBanner;
    public GameObject Mission;
    public GameObject rewardbanner;
    private void Start()
    {
    }
    
    private void Update()
    {
        if(dailychallangecomplete.daily==1)
        {
            DailyBanner.SetActive(true);
            // Clearing the flag at once keeps Update from showing the banner again on the next
            // frame.
            dailychallangecomplete.daily = 0;
            Invoke("ShowReward", 2f);
        }
        if (ManageMissionSets.mission == 1)
        {
            Mission.SetActive(true);
            ManageMissionSets.mission = 0;
            Invoke("ShowReward", 2f);
        }
    }

    private void ShowReward()
    {
        rewardbanner.SetActive(true);
        Mission.SetActive(false);
        DailyBanner.SetActive(false);
        Invoke("falsereward", 2f);
    }

    private void falsereward()
    {
        rewardbanner.SetActive(false);
    }
}
