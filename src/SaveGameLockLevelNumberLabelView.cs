/// <summary>
/// Fills the lock text with the level group value/10 + 1 and the logo number value + 1; a value of
/// 23 gives 3 and 24.
/// </summary>
public class SaveGameLockLevelNumberLabelView : SaveGameLockLevelNumberLabelViewViewBase
{
    public override void LevelChanged(int value)
    {
        base.LevelChanged(value);
        Label.text = string.Format(Localization.Get("game_lock_logolevel"), value/10 + 1, value + 1);
    }
}
