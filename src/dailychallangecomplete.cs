using UnityEngine;

/// <summary>
/// daily is 1 while a completed daily challenge waits for its banner; showmissionbanner clears it.
/// </summary>
public class dailychallangecomplete : MonoBehaviour
{
    public static int daily;
}
