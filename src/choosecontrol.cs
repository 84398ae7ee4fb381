using UnityEngine;

/// <summary>
/// The control mode the player chose: tilt or touch.
/// </summary>
public class choosecontrol : MonoBehaviour
{
    public static bool tilt, touch;
}
