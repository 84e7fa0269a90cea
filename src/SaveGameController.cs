/*
 * Copies persisted progress from ISave into the save view model at start; Reset clears level
 * progress.
 */
using System;
using strange.extensions.injector.api;
using Assets.LogoMania.Components.Scripts.Save;
using Assets.LogoMania.Components.Scripts.Analytics;
using DateTime=System.DateTime;

public class SaveGameController : SaveGameControllerBase
{
	[Inject]
	public IAnalytics Analytics { get; set; }

	[Inject]
	public ISave Save { get; set; }

	public SaveGameController()
	{
	}

    public override void InitializeSaveGame(SaveGameViewModel saveGame)
	{
		saveGame.Level = Save.Level;
		saveGame.Lives = Save.Lives;
		saveGame.Erasers = Save.Erasers;
		saveGame.LockTime = Save.LockTime;
		saveGame.DisabledOption1 = Save.DisabledOption1;
		saveGame.DisabledOption2 = Save.DisabledOption2;
		saveGame.DisabledOption3 = Save.DisabledOption3;
		saveGame.FinishedTutorial = Save.FinishedTutorial;
		saveGame.GameKOs = Save.GameKOs;
		saveGame.Challenge01KOs = Save.Challenge01KOs;
		saveGame.UserID = Save.UserId;
	}

	public override void Reset(SaveGameViewModel saveGame)
	{
		base.Reset(saveGame);

		// Only the level, the disabled options and the lock time are cleared; lives, bombs, KO
		// counts and tutorial state are kept.
		saveGame.Level = 0;
		saveGame.DisabledOption1 = false;
		saveGame.DisabledOption2 = false;
		saveGame.DisabledOption3 = false;
		// Tick 0 is the earliest DateTime, so every lock check treats the lock as already over.
		saveGame.LockTime = new DateTime(0);

		Analytics.LogEvent("reset_game");
	}

}
