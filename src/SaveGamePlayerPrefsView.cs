/*
 * Copies save-game changes into a PlayerPrefs-backed store created in Awake. Level, lives, erasers
 * and the three disabled-option flags are not stored in challenge mode, which starts from fixed
 * values set in Start. Lock time, tutorial and KO counts are always stored. A reset first asks for
 * confirmation and runs the base reset only when the first button is chosen.
 */
using System;
using Assets.LogoMania.Components.Scripts;
using Assets.LogoMania.Components.Scripts.Save;
using UnityEngine;

public class SaveGamePlayerPrefsView : SaveGamePlayerPrefsViewViewBase
{
    private string[] _options;
    private SavePlayerPrefs _save;

    public override void Awake()
    {
        _save = new SavePlayerPrefs();
        base.Awake();
    }

    public override void ExecuteReset()
    {
        // The first label is the OK button; Reset compares the pressed label against it.
        _options = new[] { Localization.Get("menu_resetgame_okbutton"), Localization.Get("menu_resetgame_cancelbutton") };
        NativeDialogs.Instance.ShowMessageBox(Localization.Get("menu_resetgame_areyousure"), Localization.Get("menu_resetgame_description"),
                                                                                      _options, false, Reset);
    }

    void Reset(string name)
    {
        if (name == _options[0])
        {
            // This is the only path to the base reset; the override itself only opens the dialog.
            base.ExecuteReset();
        }
    }

    public override void Start()
    {
        base.Start();
        if (GameModeFinder.IsChallenge)
        {
            SetupChallenge01PlayerPrefs();
        }
    }

    /// <summary>
    /// A challenge starts at level 0 with 6 lives, no erasers and all options enabled. Because
    /// those change handlers return early in challenge mode, these values never reach the stored
    /// save.
    /// </summary>
    void SetupChallenge01PlayerPrefs()
    {
        SaveGame.Level = 0;
        SaveGame.Lives = 6;
        SaveGame.Erasers = 0;
        SaveGame.DisabledOption1 = false;
        SaveGame.DisabledOption2 = false;
        SaveGame.DisabledOption3 = false;
    }

    public override void LevelChanged(int value)
    {
        base.LevelChanged(value);
        if (GameModeFinder.IsChallenge)
        {
            return;
        }

        _save.Level = value;
    }

    public override void LivesChanged(int value)
    {
        base.LivesChanged(value);
        if (GameModeFinder.IsChallenge)
        {
            return;
        }

        _save.Lives = value;
    }

    public override void ErasersChanged(int value)
    {
        base.ErasersChanged(value);
        if (GameModeFinder.IsChallenge)
        {
            return;
        }

        _save.Erasers = value;
    }

    public override void LockTimeChanged(DateTime value)
    {
        base.LockTimeChanged(value);
        // Lock time is stored in every mode, unlike level and lives.
        _save.LockTime = value;
    }

    public override void DisabledOption1Changed(bool value)
    {
        base.DisabledOption1Changed(value);
        if (GameModeFinder.IsChallenge)
        {
            return;
        }

        _save.DisabledOption1 = value;
    }

    public override void DisabledOption2Changed(bool value)
    {
        base.DisabledOption2Changed(value);
        if (GameModeFinder.IsChallenge)
        {
            return;
        }

        _save.DisabledOption2 = value;
    }

    public override void DisabledOption3Changed(bool value)
    {
        base.DisabledOption3Changed(value);
        if (GameModeFinder.IsChallenge)
        {
            return;
        }

        _save.DisabledOption3 = value;
    }

    public override void FinishedTutorialChanged(bool value)
    {
        base.FinishedTutorialChanged(value);
        _save.FinishedTutorial = value;
    }

    public override void GameKOsChanged(int value)
    {
        base.GameKOsChanged(value);
        _save.GameKOs = value;
    }

    public override void Challenge01KOsChanged(int value)
    {
        base.Challenge01KOsChanged(value);
        _save.Challenge01KOs = value;
    }
}
