/*
 * Shows and hides the roulette that unlocks the main game. EnterGame enables it, and DismissGame
 * closes it and passes the lives won to MainGameController.AddLives. The lives are doubled when
 * the reward doubler was bought (3 becomes 6), and AddLives also returns a locked game to Playing.
 */
using UnityEngine;
using strange.extensions.injector.api;
using Assets.LogoMania.Components.Scripts.Analytics;

public class RouletteUnlockGameController : RouletteUnlockGameControllerBase 
{
	[Inject]
	public MainGameController MainGameController { get; set; }

	[Inject]
	public IAnalytics Analytics { get; set; }

	public override void InitializeRouletteUnlockGame(RouletteUnlockGameViewModel rouletteUnlockGame)
	{
	}

	public override void EnterGame (RouletteUnlockGameViewModel rouletteUnlockGame)
	{
		base.EnterGame (rouletteUnlockGame);
		rouletteUnlockGame.Enabled = true;

		Analytics.LogEvent("roulette_screen");
	}

	public override void DismissGame(RouletteUnlockGameViewModel rouletteUnlockGame, int lives) 
	{
		base.DismissGame(rouletteUnlockGame, lives);
		rouletteUnlockGame.Enabled = false;

		MainGameViewModel mainGame = (MainGameViewModel)LogoManiaGame;
		if (Shop.Rewardx2Bought) {
			MainGameController.AddLives(mainGame, 2 * lives);
		} else {
			MainGameController.AddLives(mainGame, lives);
		}
	}
}
