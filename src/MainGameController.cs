/*
 * Drives the main quiz. It plays the main logo set from the saved level, shows a level-up state
 * every ten levels, and when lives run out it locks play until a time taken from the settings.
 * While the game is locked, TickNow or a rewarded video moves it to the unlock roulette. The
 * roulette's reward comes back through AddLives, which returns the game to Playing. Bombs remove
 * one random wrong option, and each step logs analytics events.
 */
using System;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using Assets.LogoMania.Components.Scripts.DateTime;
using DateTimeUtility;
using Assets.LogoMania.Components.Scripts.Logos;
using Assets.LogoMania.Components.Scripts.Analytics;
using Assets.LogoMania.Components.Scripts.Random;
using Assets.LogoMania.Components.Scripts.Save;
using Assets.LogoMania.Components.Scripts;
using System.Collections.Generic;


public class MainGameController : MainGameControllerBase 
{
	[Inject]
	public IDateTime DateTime { get; set; }

    [Inject("MainLogos")]
    public ILogoAsset[] MainGameLogoAssets {
        get;
        set;
    }

	[Inject]
	public RouletteUnlockGameController Roulette { get; set; }

	[Inject]
	public IAnalytics Analytics { get; set; }

	[Inject]
	public ISave Save { get; set; }
	
	public override void InitializeMainGame(MainGameViewModel mainGame)
	{
		LogoAssets = MainGameLogoAssets;
		Analytics.LogEvent("game_screen");
	}

	public override void StartGame(LogoManiaGameViewModel logoManiaGame)
	{
		if (IsGameFinished())
		{
			LogoManiaGame.Status = LogoManiaGameState.FinishedGame;
			Analytics.LogEvent("endGame_screen");
			return;
		}

		// ShouldLevelUp is kept in ISave, so a level-up screen left open is shown again on the
		// next start.
		ChangeLevel(logoManiaGame, SaveGame.Level);
		if (Save.ShouldLevelUp) {
			LogoManiaGame.Status = LogoManiaGameState.LevelUp;
		} else {
			LogoManiaGame.Status = LogoManiaGameState.Playing;
		}
		// Runs after the status above, so a save with no lives replaces it with Locked or
		// UnlockGame.
		CheckLockStatus();
	}

	void CheckLockStatus()
	{
		if (SaveGame.Lives > 0)
			return;
		
		if (IsPastUnlock())
		{
			LogoManiaGame.Status = LogoManiaGameState.UnlockGame;
			Roulette.EnterGame(RouletteUnlockGame);
		}
		else
		{
			LogoManiaGame.Status = LogoManiaGameState.Locked;
		}

	}

	private bool IsPastUnlock()
	{
		// Uses <= while TickNow uses <, so a lock ending exactly now counts as over here but not
		// on a tick.
		return SaveGame.LockTime <= DateTime.Now;
	}

	public override void ChangeLevel (LogoManiaGameViewModel logoManiaGame, int level)
	{
		base.ChangeLevel (logoManiaGame, level);

		// The cast only succeeds for a MainGameViewModel, the type LogoManiaGame builds for
		// LogoMania mode.
		MainGameViewModel mainGame = (MainGameViewModel)logoManiaGame;
		mainGame.MissingMarker = LogoManiaGame.ActualLogo.GetMissingMarker();

		Analytics.LogEvent("round_started");
	}

	protected override void OnRightAnswer ()
	{
		base.OnRightAnswer ();
		Analytics.LogEvent("round_completed");
		Analytics.LogEvent("roundEnded_screen");
	}

	protected override void OnWrongAnswer ()
	{
		base.OnWrongAnswer ();
		Analytics.LogEvent("life_lost");
	}

	protected override void OnAllLivesLost ()
	{
		base.OnAllLivesLost ();

		LogoManiaGame.Status = LogoManiaGameState.Locked;
		SetLockTime();
		SaveGame.GameKOs++;
		Analytics.LogEvent("lock_screen");
		Analytics.LogEvent("lives_drained");
	}
	

	void SetLockTime()
	{	
		int lockTime;
		// LogoLevel counts from 1 here, so it must be at least 1, and LockTimes must not be empty.
		// Example: LockTimes {60, 600, 1800} with LogoLevel 5 gives index 4, which is past the
		// end, so the last value, 1800, is used.
		int level = SaveGame.LogoLevel - 1;
		if (Settings == null) {
			this.Settings = GameManager.Container.Resolve<SettingsViewModel>("Settings");
		}

		var lockTimes = Settings.LockTimes;
		if (level < lockTimes.Length) {
			lockTime = lockTimes [level];
		} else {
			lockTime = lockTimes [lockTimes.Length - 1];
		}

		// Quick respawn caps the wait at 300 seconds: 1800 becomes 300, while 60 stays 60.
		if (lockTime > 300 && Shop.QuickRespawnBought)
		{
			lockTime = 300;
		}
			
		DateTime now = DateTime.Now;
		DateTime nowWithLockTime = now.AddSeconds(lockTime);
		SaveGame.LockTime = nowWithLockTime;
	}

	public override void Continue(LogoManiaGameViewModel logoManiaGame)
	{
		base.Continue(logoManiaGame);
		if (LogoManiaGame.Status != LogoManiaGameState.Congratulations)
			return;

		// Level was already incremented by the base Continue, so this fires once the first logo is
		// solved.
		if (SaveGame.Level == 1)
			Adjust.trackEvent("iml1xj");

		if (FinishedGame)
		{
			LogoManiaGame.Status = LogoManiaGameState.FinishedGame;
			Analytics.LogEvent("game_completed");
			Analytics.LogEvent("endGame_screen");
		}
		else if (SaveGame.Level != 0 && SaveGame.Level % 10 == 0) {
			LogoManiaGame.Status = LogoManiaGameState.LevelUp;
			Save.ShouldLevelUp = true;
			Analytics.LogEvent("newLevel_screen");
		} else
		{
			LogoManiaGame.Status = LogoManiaGameState.Playing;
			Save.ShouldLevelUp = false;
		}
	}

	public override void UseBomb(MainGameViewModel logoManiaGame) {
		base.UseBomb(logoManiaGame);
		if (SaveGame.Erasers <= 0)
			return;

		if (LogoManiaGame.Status != LogoManiaGameState.Playing) 
			return;

		bool[] disabledOptions = { SaveGame.DisabledOption1, SaveGame.DisabledOption2, SaveGame.DisabledOption3 };

		if (AllOptionsAreDisabled(disabledOptions))
				return;

		int bombOption;
		// The check above leaves at least one option enabled, so the redraw loop ends.
		// Random.Range must yield 1 to 3 for the index to stay inside the array, and option 0, the
		// right answer, is never a candidate.
		do {
			bombOption = Random.Range(1, 4);
		} while (disabledOptions [bombOption - 1]);

		SetOptionDisabled(bombOption, true);
		SaveGame.Erasers--;
		LogoManiaGame.ErasedOption = bombOption;
		Analytics.LogEvent("bomb_used");
		if (SaveGame.Erasers == 0) {
			Analytics.LogEvent("bomb_drained");
		}
	}

	static bool AllOptionsAreDisabled(bool[] options)
	{
		return options [0] && options [1] && options [2];
	}

	public override void AddLives(MainGameViewModel logoManiaGame, int lives) {
		base.AddLives(logoManiaGame, lives);
		SaveGame.Lives += lives;
		// A level-up gift has been given, so it is not shown again.
		if (logoManiaGame.Status == LogoManiaGameState.LevelUp)
			Save.ShouldLevelUp = false;
		// Lives bought or won while locked end the lock: the roulette is closed and play resumes.
		if (logoManiaGame.Status == LogoManiaGameState.Locked || logoManiaGame.Status == LogoManiaGameState.UnlockGame) {
			RouletteUnlockGame.Enabled = false;
			logoManiaGame.Status = LogoManiaGameState.Playing;
			Save.ShouldLevelUp = false;
		}
		Analytics.LogEvent("lives_added", new Dictionary<string, string> {
			{ "newLives", lives.ToString() }
		});
	}

	public override void AddBombs(MainGameViewModel logoManiaGame, int bombs) {
		base.AddBombs(logoManiaGame, bombs);
		SaveGame.Erasers += bombs;
		if (logoManiaGame.Status == LogoManiaGameState.LevelUp)
			Save.ShouldLevelUp = false;
		Analytics.LogEvent("bomb_added", new Dictionary<string, string> {
			{ "bombs", bombs.ToString() }
		});
	}

	public override void TickNow(MainGameViewModel mainGame) {
		base.TickNow(mainGame);
		if (mainGame.Status != LogoManiaGameState.Locked)
			return;
		DateTime now = DateTime.Now;
		// Once LockTime has passed, play does not resume directly; the game hands over to the
		// roulette.
		if (SaveGame.LockTime < now) {
			mainGame.Status = LogoManiaGameState.UnlockGame;
			Roulette.EnterGame(RouletteUnlockGame);
		}
	}

	public override void RewardedUnlock(MainGameViewModel mainGame) {
		base.RewardedUnlock(mainGame);
		if (mainGame.Status != LogoManiaGameState.Locked)
			return;
		// Moving LockTime to now makes later lock checks treat the wait as over.
		SaveGame.LockTime = DateTime.Now;
		mainGame.Status = LogoManiaGameState.UnlockGame;
		Roulette.EnterGame(RouletteUnlockGame);
		Analytics.LogEvent("skipped_lock_with_rewarded_video");
	}
}
