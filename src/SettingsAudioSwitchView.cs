/*
 * Sound toggle. A click invokes ExecuteSwitchSound, and each SoundEnabledChanged swaps the sprite
 * between EnabledSprite and DisabledSprite and sets AudioController's global volume to 1 or 0.
 */
using UnityEngine;

public class SettingsAudioSwitchView : SettingsAudioSwitchViewViewBase
{
    public string EnabledSprite;
    public string DisabledSprite;

    private UISprite _sprite;

    public override void Awake()
    {
        base.Awake();
        _sprite = GetComponent<UISprite>();
    }

    public override void SoundEnabledChanged(bool soundEnabled)
    {
        base.SoundEnabledChanged(soundEnabled);

        if (soundEnabled)
        {
            TurnOnSound();
        }
        else
        {
            TurnOffSound();
        }
    }

    void TurnOffSound()
    {
        _sprite.spriteName = DisabledSprite;
        AudioController.SetGlobalVolume(0);
    }

    void TurnOnSound()
    {
        _sprite.spriteName = EnabledSprite;
        AudioController.SetGlobalVolume(1);
    }

    /// <summary>
    /// NGUI sends OnClick to the object when it is clicked.
    /// </summary>
    public void OnClick()
    {
        ExecuteSwitchSound();
    }
}
