/*
 * Base controller for the challenge game view model, layered on LogoManiaGameController. It
 * creates ChallengeGameViewModel instances and runs the parent's initialization before the
 * challenge-specific one.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class ChallengeGameControllerBase : LogoManiaGameController
{
	// This method is called by the binding cycle to initialize
	// a ChallengeGameViewModel
	public abstract void InitializeChallengeGame(ChallengeGameViewModel challengeGame);



#region Factory methods for the different ViewModel object types

    public override ViewModel CreateEmpty()
    {
        return new ChallengeGameViewModel(this, true);
    }

    public virtual ChallengeGameViewModel CreateChallengeGame()
    {
        return (ChallengeGameViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The parent's setup runs first, so InitializeChallengeGame sees the view model only after
        // it.
        base.Initialize(viewModel);
        InitializeChallengeGame((ChallengeGameViewModel)viewModel);
    }

#endregion
}
