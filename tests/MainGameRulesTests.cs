// The main game's rules through its own controllers, joined by the container as the game scene's
// manager joins them.
using System;
using System.IO;
using Assets.LogoMania.Components.Scripts;
using Assets.LogoMania.Components.Scripts.Analytics;
using Assets.LogoMania.Components.Scripts.Logos;
using Assets.LogoMania.Components.Scripts.Random;
using Assets.LogoMania.Components.Scripts.Save;
using Assets.LogoMania.Components.Scripts.Store;
using DateTimeUtility;
using UnityEngine;
using Xunit;

namespace LogoMania.Tests
{
	/// <summary>
	/// Checks the main game's rules by driving LogoManiaGame's commands directly and reading the
	/// save view model, with no clicks in a scene. StartGame resets the engine, saves the given
	/// lives and level, and registers fakes plus a table of 100 logos in the container. It then
	/// builds the LogoManiaGame component, calls Setup and Initialize, copies the default lock
	/// times into the settings and executes StartGame, so each test can restart from a known state
	/// in one call. In these tests, answer index 0 is always the right one, and indexes 1 and 2 are
	/// wrong.
	/// </summary>
	public class MainGameRulesTests : IDisposable
	{
		readonly GameRun _run = new GameRun();
		readonly TestClock _clock = new TestClock();
		LogoManiaGame _scene;

		LogoManiaGameViewModel Game { get { return _scene.LogoManiaGame; } }
		SaveGameViewModel Save { get { return _scene.SaveGame; } }

		void StartGame(int lives, int level = 0, bool quickRespawn = false)
		{
			// Resetting first clears the container and saved values from any earlier StartGame in
			// the same test.
			Engine.Reset();
			// Marked before the scene is built, so the store already reports the purchase when the
			// game reads it.
			if (quickRespawn) Unibiller.MarkPurchasedForTest("com.peltara.logomania.quickrespawn");
			PlayerPrefs.SetInt("logomania_lives", lives);
			PlayerPrefs.SetInt("logomania_level", level);
			var logos = new ILogoAsset[100];
			// Folder names run L0000 to L0099, one for each level index.
			for (int i = 0; i < logos.Length; i++) logos[i] = new LogoAsset { Nombre = "Logo" + i, Carpeta = "L" + i.ToString("0000") };
			var container = GameManager.Container;
			container.RegisterInstance<IAnalytics>(new FakeEditorAnalytics());
			container.RegisterInstance<ISave>(new SavePlayerPrefs());
			container.RegisterInstance<IRandom>(new UnityRandom());
			container.RegisterInstance<IDateTime>(_clock);
			container.RegisterInstance<IStore>(new UnibillerStore());
			container.RegisterInstance<ILogoAsset[]>(logos, "MainLogos");
			_scene = new GameObject("Game").AddComponent<LogoManiaGame>();
			_scene._LogoManiaGameSettings.Mode = GameMode.LogoMania;
			_scene.Setup();
			_scene.Initialize();
			// Set after Initialize, so these default lock times replace whatever the settings held
			// at that point.
			_scene.Settings.LockTimes = new ConfigModel().LockTimes;
			Game.StartGame.Execute();
		}

		public void Dispose()
		{
			_run.Dispose();
		}

		[Fact]
		public void RightAnswerCongratulatesAndWrongAnswersCostLivesUntilTheLock()
		{
			StartGame(lives: 2, level: 11);
			Assert.Equal(LogoManiaGameState.Playing, Game.Status);

			// A wrong answer costs a life and disables its option, and with one life left play
			// goes on.
			Game.ChooseAnswer.Execute(2);
			Assert.Equal(1, Save.Lives);
			Assert.True(Save.DisabledOption2);
			Assert.Equal(LogoManiaGameState.Playing, Game.Status);

			// Losing the last life locks the game, and the lock time is set from the test clock.
			Game.ChooseAnswer.Execute(1);
			Assert.Equal(0, Save.Lives);
			Assert.Equal(LogoManiaGameState.Locked, Game.Status);
			// Level 11 is in the second group of ten logos, whose lock time is the table's second.
			Assert.Equal(_clock.Now.AddSeconds(new ConfigModel().LockTimes[1]), Save.LockTime);

			StartGame(lives: 3);
			Game.ChooseAnswer.Execute(0);
			Assert.Equal(LogoManiaGameState.Congratulations, Game.Status);
			Assert.Equal(3, Save.Lives);
		}

		[Fact]
		public void LockTimesFollowTheLevelAndQuickRespawnCapsThemAtFiveMinutes()
		{
			var lockTimes = new ConfigModel().LockTimes;
			StartGame(lives: 1, level: 95);
			Game.ChooseAnswer.Execute(1);
			// Level 95 falls past the end of the table, so the last entry is used.
			Assert.Equal(_clock.Now.AddSeconds(lockTimes[lockTimes.Length - 1]), Save.LockTime);

			StartGame(lives: 1, level: 75, quickRespawn: true);
			Game.ChooseAnswer.Execute(1);
			// With quick respawn, level 75's lock comes to 300 seconds, which is five minutes.
			Assert.Equal(_clock.Now.AddSeconds(300), Save.LockTime);

			StartGame(lives: 1, level: 15, quickRespawn: true);
			Game.ChooseAnswer.Execute(1);
			// Level 15 uses the table's second entry, and quick respawn leaves that time as it is.
			Assert.Equal(_clock.Now.AddSeconds(lockTimes[1]), Save.LockTime);
		}

		[Fact]
		public void AnswersCountOnlyInPlayAndContinueOnlyAfterARightAnswer()
		{
			StartGame(lives: 3, level: 4);
			// Continue before a right answer is ignored, so the level stays at 4.
			Game.Continue.Execute();
			Assert.Equal(4, Save.Level);

			Game.ChooseAnswer.Execute(0);
			// After the right answer the game is no longer playing, so the wrong index 2 neither
			// costs a life nor disables its option.
			Game.ChooseAnswer.Execute(2);
			Assert.Equal(3, Save.Lives);
			Assert.False(Save.DisabledOption2);

			Game.Continue.Execute();
			// Continue after a right answer raises the level from 4 to 5 and goes back to playing.
			Assert.Equal(5, Save.Level);
			Assert.Equal(LogoManiaGameState.Playing, Game.Status);
			Game.Continue.Execute();
			// A second Continue with no new right answer changes nothing.
			Assert.Equal(5, Save.Level);
		}
	}
}
