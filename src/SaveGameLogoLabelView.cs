/// <summary>
/// Writes the localized logo number, value + 1, to the label on every level change.
/// </summary>
public class SaveGameLogoLabelView : SaveGameLogoLabelViewViewBase
{
    public override void LevelChanged(int value)
    {
        base.LevelChanged(value);
        Label.text = string.Format(Localization.Get("game_logo_number"), (value + 1));
    }
}
