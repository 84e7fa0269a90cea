/*
 * Labels the level. In the main game, levels are grouped in tens, so a value of 23 shows level 3;
 * in other modes it shows logo number value + 1 followed by "/60".
 */
using Assets.LogoMania.Components.Scripts;
using UnityEngine;

public class SaveGameLevelLabelView : SaveGameLevelLabelViewViewBase
{
    public override void LevelChanged(int value)
    {
        base.LevelChanged(value);
        if (GameModeFinder.IsMainGame)
            Label.text = string.Format(Localization.Get("game_level"), value / 10 + 1);
        else
            Label.text = string.Format(Localization.Get("game_logo_number"), value + 1) + "/60";
    }
}
