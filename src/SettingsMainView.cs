/*
 * Settings view that passes AfterBind and sound changes to its base and holds a constant sound
 * key; SwitchSound has no body.
 */
using UnityEngine;

public class SettingsMainView : SettingsMainViewViewBase
{
    private const string _logomania_sound = "logomania_sound";

    public override void AfterBind()
    {
        base.AfterBind();
    }

    public override void SoundEnabledChanged(bool soundEnabled)
    {
        base.SoundEnabledChanged(soundEnabled);
    }

    void SwitchSound(bool enabled)
    {
    }
}
