/*
 * Holds the quiz rules shared by the main and challenge modes. Subclasses fill LogoAssets.
 * ChangeLevel shuffles the answer order and loads a level's logo, ChooseAnswer scores a pick and
 * spends lives, and Continue moves on after a win. OnRightAnswer, OnWrongAnswer and OnAllLivesLost
 * are hooks where each mode adds its own states and events.
 */
using System;
using Assets.LogoMania.Components.Scripts;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using Assets.LogoMania.Components.Scripts.Logos;
using Assets.LogoMania.Components.Scripts.Analytics;
using Assets.LogoMania.Components.Scripts.Random;
using Assets.LogoMania.Components.Scripts.Store;

public class LogoManiaGameController : LogoManiaGameControllerBase 
{
	private MainGameViewModel _mainGame;

	public ILogoAsset[] LogoAssets { get; set; }

	[Inject]
	public IRandom Random { get; set; }

#region Properties

	/// <summary>
	/// True one level earlier than IsGameFinished: with 10 logos, FinishedGame holds from Level 9
	/// and IsGameFinished from Level 10.
	/// </summary>
	protected bool FinishedGame { get { return SaveGame.Level >= LogoAssets.Length - 1; } }

#endregion

#region Initialization

#region Public methods and operators

	public override void InitializeLogoManiaGame(LogoManiaGameViewModel logoManiaGame)
	{
		// Display order of the four options; option 0 is the right answer in ChooseAnswer, so
		// shuffling this order is what hides it.
		logoManiaGame.LogoOrder = new int[] {0, 1, 2, 3};
	}

#endregion
#endregion

#region Public methods and operators

	protected bool IsGameFinished()
	{
		return SaveGame.Level >= LogoAssets.Length;
	}

	public override void ChangeLevel(LogoManiaGameViewModel logoManiaGame, int level)
	{
		base.ChangeLevel(logoManiaGame, level);

		ArrayTools.Shuffle(Random, LogoManiaGame.LogoOrder);
		logoManiaGame.ActualLogo = LogoAssets[level];
		logoManiaGame.Name = logoManiaGame.ActualLogo.GetNombre();
	}

	public override void ChooseAnswer(LogoManiaGameViewModel logoManiaGame, int optionNumber)
	{
		base.ChooseAnswer(logoManiaGame, optionNumber);

		if (LogoManiaGame.Status != LogoManiaGameState.Playing)
			return;

		if (optionNumber != 0)
		{
			SaveGame.Lives--;
			SetOptionDisabled(optionNumber, true);
			OnWrongAnswer();
		}
		else
		{
			LogoManiaGame.Status = LogoManiaGameState.Congratulations;
			OnRightAnswer();
		}

		// Runs after both branches; a wrong pick that takes Lives from 1 to 0 ends play through
		// OnAllLivesLost.
		if (SaveGame.Lives <= 0)
		{
			OnAllLivesLost();
			return;
		}
	}

	protected virtual void OnAllLivesLost() { }

	protected virtual void OnRightAnswer() { }

	protected virtual void OnWrongAnswer() { }

	public override void Continue(LogoManiaGameViewModel logoManiaGame)
	{
		base.Continue(logoManiaGame);
		if (LogoManiaGame.Status != LogoManiaGameState.Congratulations)
			return;

		SaveGameViewModel save = SaveGame;
		save.Level++;
		// SetOptionDisabled has no case for option 0, so only the three wrong options are reset.
		SetOptionDisabled(1, false);
		SetOptionDisabled(2, false);
		SetOptionDisabled(3, false);
		if (save.Level < LogoAssets.Length)
		{
			ChangeLevel(logoManiaGame, save.Level);
		}
	}

	protected void SetOptionDisabled(int option, bool disabled)
	{
		switch (option)
		{
		case 1:
			SaveGame.DisabledOption1 = disabled;
			break;
		case 2:
			SaveGame.DisabledOption2 = disabled;
			break;
		case 3:
			SaveGame.DisabledOption3 = disabled;
			break;
		}
	}

#endregion
}
