/*
 * Runs the first challenge mode on top of the shared logo quiz rules. It swaps in the challenge
 * logo set, always starts from the first logo, and turns the shared outcomes into challenge
 * states. Losing every life ends the run with LostChallenge and a KO count instead of the main
 * game's timed lock, and clearing the set ends in FinishedChallenge. Each step also logs a
 * challenge-specific analytics event.
 */
using strange.extensions.context.api;
using strange.extensions.injector.api;
using Assets.LogoMania.Components.Scripts.Analytics;
using Assets.LogoMania.Components.Scripts.Logos;
using strange.extensions.mediation.api;
using UnityEngine;

public class ChallengeGameController : ChallengeGameControllerBase
{
	[Inject("Challenge01Logos")]
	public ILogoAsset[] ChallengeLogoAssets;

	[Inject]
	public IAnalytics Analytics { get; set; }
	
	public override void InitializeChallengeGame(ChallengeGameViewModel challengeGame)
	{
		LogoAssets = ChallengeLogoAssets;
		Analytics.LogEvent("challenge01_game_screen");
	}

	public override void StartGame(LogoManiaGameViewModel logoManiaGame)
	{
		// Starts at index 0 whatever level the save holds, so each run replays the set from its
		// first logo.
		ChangeLevel(LogoManiaGame, 0);
		LogoManiaGame.Status = LogoManiaGameState.Playing;
	}

	public override void ChangeLevel (LogoManiaGameViewModel logoManiaGame, int level)
	{
		base.ChangeLevel (logoManiaGame, level);
		Analytics.LogEvent("challenge01_round_started");
	}

	protected override void OnRightAnswer ()
	{
		base.OnRightAnswer ();
		Analytics.LogEvent("challenge01_round_completed");
	}

	protected override void OnWrongAnswer ()
	{
		base.OnWrongAnswer ();
		Analytics.LogEvent("challenge01_life_lost");
	}

	public override void Continue(LogoManiaGameViewModel logoManiaGame) 
	{	
		base.Continue(logoManiaGame);
		// The base Continue has already advanced SaveGame.Level; any status other than
		// Congratulations means no round was won, so nothing changes here.
		if (LogoManiaGame.Status != LogoManiaGameState.Congratulations)
			return;

		if (FinishedGame)
		{
			LogoManiaGame.Status = LogoManiaGameState.FinishedChallenge;
			Analytics.LogEvent("challenge01_game_completed");
		}
		else
		{
			LogoManiaGame.Status = LogoManiaGameState.Playing;
		}
	}

	protected override void OnAllLivesLost ()
	{
		base.OnAllLivesLost ();
		LogoManiaGame.Status = LogoManiaGameState.LostChallenge;
		// Challenge losses are counted apart from the main game's GameKOs.
		SaveGame.Challenge01KOs++;
		Analytics.LogEvent("challenge01_lost");
	}
}
