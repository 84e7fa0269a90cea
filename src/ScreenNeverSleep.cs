/*
 * At start, stops the device screen from dimming or sleeping.
 */
using UnityEngine;

public class ScreenNeverSleep : MonoBehaviour
{
    public void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
}
