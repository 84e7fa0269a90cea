/*
 * At start, sets the global audio volume to full or to zero from the stored sound setting.
 */
using UnityEngine;

public class SetSoundInGame : MonoBehaviour
{
    private const string _logomania_sound = "logomania_sound";

    public void Start()
    {
        // A missing key counts as on, which matches the default of SavePlayerPrefs.SoundEnabled.
        var enabled = PlayerPrefs.GetInt(_logomania_sound, 1) == 1;
        SwitchSound(enabled);
    }

    private void SwitchSound(bool enabled) 
    {
        if (enabled)
        {
            AudioController.SetGlobalVolume(1.0f);
        }
        else
        {
            AudioController.SetGlobalVolume(0.0f);
        }
    }   
}
