/*
 * Base controller for the main game view model, layered on LogoManiaGameController. It creates
 * MainGameViewModel instances and runs the parent's initialization before its own. It also adds
 * empty handlers for bombs, lives, ticking and rewarded unlocks.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class MainGameControllerBase : LogoManiaGameController
{
	// This method is called by the binding cycle to initialize
	// a MainGameViewModel
	public abstract void InitializeMainGame(MainGameViewModel mainGame);



#region Factory methods for the different ViewModel object types

    public override ViewModel CreateEmpty()
    {
        return new MainGameViewModel(this, true);
    }

    public virtual MainGameViewModel CreateMainGame()
    {
        return (MainGameViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The parent's initialization runs before InitializeMainGame.
        base.Initialize(viewModel);
        InitializeMainGame((MainGameViewModel)viewModel);
    }

#endregion

#region Event Handlers for the different signals

    public virtual void UseBomb(MainGameViewModel mainGame)
    {
    }

    /// <summary>
    /// The int argument reaches only an override; the base ignores it.
    /// </summary>
    public virtual void AddLives(MainGameViewModel mainGame, int arg)
    {
    }

    public virtual void AddBombs(MainGameViewModel mainGame, int arg)
    {
    }

    public virtual void TickNow(MainGameViewModel mainGame)
    {
    }

    public virtual void RewardedUnlock(MainGameViewModel mainGame)
    {
    }

#endregion
}
