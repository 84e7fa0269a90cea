/*
 * Picks the quiz controller and view model from the configured mode before base setup runs.
 * LogoMania gets MainGameController with MainGameViewModel, Challenge1 gets
 * ChallengeGameController with ChallengeGameViewModel, and both register the view model under the
 * name LogoManiaGame.
 */
using System.Collections;
using Assets.LogoMania.Components.Scripts;
using UnityEngine;

public class LogoManiaGame : LogoManiaGameBase 
{
	public GameMode Mode;

	public override IEnumerator Load(UpdateProgressDelegate progress) 
	{
		yield break;
	}

	public override void Setup() 
	{
		Mode = _LogoManiaGameSettings.Mode;

		if (Mode == GameMode.LogoMania) 
		{
			LogoManiaGameController = new MainGameController();
			LogoManiaGame = CreateInstanceViewModel<MainGameViewModel>(LogoManiaGameController, "LogoManiaGame");
		}

		if (Mode == GameMode.Challenge1) 
		{
			LogoManiaGameController = new ChallengeGameController();
			LogoManiaGame = CreateInstanceViewModel<ChallengeGameViewModel>(LogoManiaGameController, "LogoManiaGame");
		}

		base.Setup();
	}

}
