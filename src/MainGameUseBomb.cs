/*
 * Uses a bomb when the save still has erasers; with zero or fewer, it opens the shop panel
 * instead.
 */
using Assets.Code.ViewModel.Generated;

public class MainGameUseBomb : MainGameUseBombViewBase
{
    public EnterPanel ShopEnterPanel;

    private SaveGameViewModel _save;

    public override void AfterBind()
    {
        base.AfterBind();
        _save = GameManager.Container.Resolve<SaveGameViewModel>("SaveGame");
    }

    public void TryBomb()
    {
        // The save is resolved in AfterBind, so TryBomb depends on binding having run first.
        if (_save.Erasers <= 0)
        {
            ShopEnterPanel.Enter();
        }
        else
        {
            ExecuteUseBomb();
        }
    }
}
