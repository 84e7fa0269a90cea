/*
 * On Awake, asks for 60 frames per second and keeps the screen from sleeping.
 */
using UnityEngine;

namespace Assets.LogoMania.Components.Scripts
{
    public class SetFPS : MonoBehaviour
    {
        public void Awake()
        {
            Application.targetFrameRate = 60;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
        }
    }
}
