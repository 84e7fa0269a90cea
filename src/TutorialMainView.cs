/*
 * Plays the tutorial's visual transitions as the Step property changes. Reaching Lives finishes
 * the first step: particles at the logo, the full texture, the marker hidden and an FSM event
 * sent. Reaching Bombs starts the bomb panel tween. Update also watches the Escape key and shows a
 * native two-button dialog, quitting the app only when the first option is chosen.
 */
using Assets.LogoMania.Components.Scripts;
using UnityEngine;

public class TutorialMainView : TutorialMainViewViewBase
{
    public TutorialMainViewFirstStepOptions FirstStepOptions;
    public PlayMakerFSM BombPanelEnterFSM;

    #region Override methods
    public override void StepChanged(TutorialStep value)
    {
        base.StepChanged(value);

        switch (value)
        {
            // First needs no action, and any other step value passes through the switch unhandled.
            case TutorialStep.First: break;
            case TutorialStep.Lives: FinishFirstStep(); break;
            case TutorialStep.Bombs: FinishSecondStep(); break;
        }
    }
    #endregion

    void FinishFirstStep()
    {
        PlayParticlesInRightLogoPosition();
        ChangeMainTextureToFullTexture();
        FirstStepOptions.MissingMarker.SetActive(false);
        FirstStepOptions.NextFSM.SendEvent("ExitWrong");
    }

    void ChangeMainTextureToFullTexture()
    {
        FirstStepOptions.LogoTex.mainTexture = FirstStepOptions.ConTex;
    }

    void PlayParticlesInRightLogoPosition()
    {
        GameObject obj = CFX_SpawnSystem.GetNextObject(FirstStepOptions.Particles, true);
        obj.transform.position = FirstStepOptions.Logo.position;
    }
        
    void FinishSecondStep()
    {
        BombPanelEnterFSM.SendEvent("StartTween");
    }

    /// <summary>
    /// Kept in a field so QuitApp can compare the chosen button label with the first option.
    /// </summary>
    string[] _options;
    void TryToQuitGame()
    {
        _options = new string[]{Localization.Get("shop_go"), Localization.Get("menu_resetgame_cancelbutton")};
        NativeDialogs.Instance.ShowMessageBox(
            Localization.Get("menu_resetgame_areyousure"),
            Localization.Get("menu_quit"), 
            _options,
            false,
            QuitApp);
    }

    void QuitApp(string name)
    {
        // The comparison uses the localized label text, so the match depends on the dialog passing
        // back that same string.
        if (name == _options[0])
            Application.Quit();
    }

    public override void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            TryToQuitGame();
    }
}
