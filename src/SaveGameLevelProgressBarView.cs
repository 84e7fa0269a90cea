/*
 * Sets a slider on every level change: the main game uses the saved level progress, and other
 * modes use the saved level divided by 60, so level 30 gives 0.5. The slider is looked up before
 * base.Start runs.
 */
using Assets.LogoMania.Components.Scripts;
using UnityEngine;

public class SaveGameLevelProgressBarView : SaveGameLevelProgressBarViewViewBase
{
    private UISlider _slider;

    public override void Start()
    {
        FindSlider();
        base.Start();
    }

    private void FindSlider()
    {
        _slider = GetComponent<UISlider>();
    }


    public override void LevelChanged(int value)
    {
        base.LevelChanged(value);
        if (GameModeFinder.IsMainGame)
            _slider.value = SaveGame.LevelProgress;
        else
            _slider.value = SaveGame.Level / 60f;
    }
}
