// Jobs 4 to 9 and 13: rounds, wrong answers and the lock, the roulette, bombs, level-up and the end,
// Challenge 01 and the ads, played through the game scene the example builds.
using System;
using System.IO;
using System.Linq;
using Assets.LogoMania.Components.Scripts.Bundles;
using DateTimeUtility;
using UnityEngine;
using Xunit;

namespace LogoMania.Tests
{
	/// <summary>
	/// Plays the main game through the scenes the example builds, giving text commands through
	/// GameRun and checking what Look prints, saved PlayerPrefs values and objects found in the
	/// scene. xUnit makes a new instance for each test, so each test gets its own GameRun, with a
	/// fresh data folder and captured output, and its own TestClock. PlayGame saves the start-up
	/// values, runs to the main menu, swaps in the test clock if asked, and then clicks Play. Slot
	/// finds answer buttons by the name of the image they show. Tests that call Engine.Reset
	/// partway through then call PlayGame again, which starts a second run on the same data folder.
	/// </summary>
	public class GameTests : IDisposable
	{
		/// <summary>
		/// One per test instance, so captured output and saved values never carry over from another
		/// test.
		/// </summary>
		readonly GameRun _run = new GameRun();
		/// <summary>
		/// Stays at its start time until a test moves Now; only runs started with testClock true
		/// read it.
		/// </summary>
		readonly TestClock _clock = new TestClock();

		public void Dispose()
		{
			// GameRun restores the console, resets the engine and deletes the data folder; the
			// clock needs no cleanup.
			_run.Dispose();
		}

		/// <summary>From the menu into the game, with the given values saved and the test's clock.</summary>
		void PlayGame(params (string key, int value)[] saved)
		{
			PlayGame(true, saved);
		}

		void PlayGame(bool testClock, params (string key, int value)[] saved)
		{
			// With the tutorial marked finished and first run saved as 0, start-up goes to the
			// main menu; the test's own pairs are saved afterwards, so they can override these.
			_run.With("logomania_finishedtutorial", 1).With("logomania_firstrun", 0);
			foreach (var pair in saved) _run.With(pair.key, pair.value);
			_run.Start().Until("LogoManiaMainMenu");
			// Registered once the menu is up and before Play, so the game scene that Play opens
			// resolves this clock from the container.
			if (testClock) GameManager.Container.RegisterInstance<IDateTime>(_clock);
			_run.Do("click Play");
			_run.Until("LogoManiaGame");
		}

		/// <summary>The answer button showing the right image ("/1"), or a wrong one still clickable.</summary>
		static string Slot(bool right)
		{
			for (int i = 1; i <= 4; i++)
			{
				var button = GameObject.Find("Option" + i);
				// Skips buttons whose collider is off, such as erased or wrongly answered options;
				// the first match from Option1 to Option4 wins, and null means none matched.
				if (!button.GetComponent<Collider>().enabled) continue;
				var image = button.transform.FindChild("Option").GetComponent<UITexture>().mainTexture.name;
				if (image.EndsWith("/1") == right) return "click Option" + i;
			}
			return null;
		}

		/// <summary>Answers right or wrong, one after the other.</summary>
		void Answer(params bool[] rights)
		{
			// Each slot is looked up only after the previous answer has been applied, because a
			// wrong answer turns its button off.
			foreach (var right in rights) _run.Do(Slot(right));
		}

		static int Count(string text, string part)
		{
			// Counts matching lines, not occurrences, so a line holding the part twice still
			// counts once.
			return text.Split('\n').Count(line => line.Contains(part));
		}

		[Fact]
		public void ARoundShowsTheLogoAndOptionsAndTheRightAnswerMovesOnAndIsSaved()
		{
			PlayGame();
			var round = _run.Look();
			Assert.Contains("Logo shows AndroidL0001/sin", round);
			Assert.Contains("LogoName: ", round);
			// All four option lines show images from the first logo's folder.
			Assert.Equal(4, Count(round, "/Option shows AndroidL0001/"));
			Assert.Contains("LogoNumber: Logo 1", round);

			_run.Do(Slot(true));
			var right = _run.Look();
			Assert.Contains("panels in view: CongratulationPanel", right);
			Assert.Contains("FullLogo shows AndroidL0001/com", right);
			_run.Do("click Continue");
			var next = _run.Look();
			Assert.Contains("Logo shows AndroidL0002/sin", next);
			Assert.Contains("LogoNumber: Logo 2", next);
			Assert.DoesNotContain("panels in view", next);
			// One right answer and Continue save level 1.
			Assert.Equal(1, PlayerPrefs.GetInt("logomania_level"));

			_run.Do("key escape");
			_run.Until("LogoManiaMainMenu");
			// After going back to the menu and restarting on the same data folder, play resumes at
			// Logo 2, so progress was read back from storage.
			_run.Restart().Until("LogoManiaMainMenu");
			_run.Do("click Play");
			Assert.Contains("LogoNumber: Logo 2", _run.Until("LogoManiaGame").Look());
		}

		[Fact]
		public void ALogoWhoseBundleFailsToLoadShowsBlankAndTheGameGoesOn()
		{
			var bundle = Path.Combine(Application.streamingAssetsPath, BundlePlatform.Platform, BundlePlatform.Platform + "L0002.unity3d");
			// Moving the second logo's bundle aside makes its load fail; the finally block moves
			// it back, so later tests find the file.
			File.Move(bundle, bundle + ".away");
			try
			{
				PlayGame();
				var printed = _run.Do(Slot(true), "click Continue");
				var blank = _run.Look();
				Assert.Contains("LogoNumber: Logo 2", blank);
				Assert.DoesNotContain("Logo shows", blank);
				Assert.DoesNotContain("panels in view", blank);
				// With no images, Slot cannot find the right button, so options are clicked in
				// turn until the congratulation panel appears, with at most four clicks.
				for (int i = 1; i <= 4 && !_run.Look().Contains("CongratulationPanel"); i++) printed += _run.Do("click Option" + i);
				printed += _run.Do("click Continue");
				printed += _run.Do(Slot(true));
				Assert.Contains("FullLogo shows AndroidL0003/com", _run.Look());
				// The output from the failed load onwards must not mention an exception.
				Assert.DoesNotContain("exception", printed);
			}
			finally
			{
				File.Move(bundle + ".away", bundle);
			}
		}

		[Fact]
		public void WrongAnswersHideTheOptionAndCostLivesUntilTheLastLocksTheGame()
		{
			// Five lives show as "+2"; losing one explodes on that label, not on a hidden heart.
			PlayGame(("logomania_lives", 5));
			// The label's position is taken before the wrong answer, for comparison with the
			// explosion it triggers.
			var shown = GameObject.Find("LivesCount").transform.position;
			_run.Do(Slot(false));
			Assert.Equal(shown, GameObject.Find("LifeExplosion(Clone)").transform.position);
			Assert.Equal(4, Count(_run.Look(), "\u2665"));

			// The countdown reads the real clock.
			Engine.Reset();
			// Passing false keeps the game's own clock, so the lock countdown reads real time and
			// only the timer's prefix is checked.
			PlayGame(false, ("logomania_lives", 2));
			var wrong = Slot(false);
			_run.Do(wrong);
			var afterOne = _run.Look();
			// Substring(6) drops "click ", leaving "OptionN"; its absence from Look shows the
			// wrong option was hidden.
			Assert.DoesNotContain(wrong.Substring(6), afterOne);
			Assert.Equal(1, Count(afterOne, "\u2665"));
			Assert.NotNull(GameObject.Find("LifeExplosion(Clone)"));

			_run.Do(Slot(false));
			var locked = _run.Look();
			Assert.Contains("panels in view: LockPanel", locked);
			Assert.Contains("LockTimer: 00:0", locked);
			Assert.Equal(0, PlayerPrefs.GetInt("logomania_lives"));

			_run.Do("key escape");
			_run.Until("LogoManiaMainMenu");
		}

		[Fact]
		public void AnExpiredLockOpensTheRouletteWhoseSlotFollowsTheProbabilitiesAndRewardX2Doubles()
		{
			// Every draw lands on the eighth slot, which the scene's wheel numbers as 10.
			using (new ContentHost("{\"RouletteProbabilities\": [0,0,0,0,0,0,0,1,0,0,0,0]}"))
			{
				// With one life, a single wrong answer locks the game.
				PlayGame(("logomania_lives", 1));
				_run.Do(Slot(false));
				Assert.Contains("LockPanel", _run.Look());
				// Moving the test clock six seconds ahead and running one second of frames lets
				// the game see the lock as expired.
				_clock.Now = _clock.Now.AddSeconds(6);
				_run.Run(1);
				Assert.Contains("panels in view: RoulettePanel", _run.Look());

				_run.Do("click Wheel");
				// The wheel's result is shown within 2.5 seconds; the next 3 seconds let the lives
				// be added and the round come back.
				var spin = _run.Run(2.5f);
				Assert.Contains("RouletteResult: +10", _run.Look());
				spin += _run.Run(3);
				Assert.Contains("lives_added newLives=10", spin);
				// The round comes back without a new round_started event, on the same first logo.
				Assert.DoesNotContain("round_started", spin);
				var after = _run.Look();
				Assert.Contains("Logo shows AndroidL0001/sin", after);
				Assert.DoesNotContain("panels in view", after);
				Assert.Equal(10, PlayerPrefs.GetInt("logomania_lives"));

				Engine.Reset();
				// Marked after the reset, so the second run sees the doubler as bought; the same
				// draw of 10 then gives 10 × 2 = 20 lives.
				Unibiller.MarkPurchasedForTest("com.peltara.logomania.rewardx2");
				PlayGame(("logomania_lives", 1));
				_run.Do(Slot(false));
				_clock.Now = _clock.Now.AddSeconds(6);
				_run.Run(1);
				_run.Do("click Wheel");
				_run.Run(6);
				Assert.Equal(20, PlayerPrefs.GetInt("logomania_lives"));
			}
		}

		[Fact]
		public void BombsEraseOnlyWrongOptionsAndWithNoneLeftOpenTheShop()
		{
			// Four bombs; three of them are enough to erase all three wrong options.
			PlayGame(("logomania_erasers", 4));
			var right = Slot(true);
			_run.Do("click Bomb", "click Bomb", "click Bomb");
			Assert.Null(Slot(false));
			Assert.Equal(right, Slot(true));
			// With no wrong option left, a fourth bomb is not spent, so the count stays at 1.
			_run.Do("click Bomb");
			Assert.Equal(1, PlayerPrefs.GetInt("logomania_erasers"));

			Engine.Reset();
			// Options saved as enabled and only one bomb, so the second click finds none left.
			PlayGame(("logomania_erasers", 1), ("logomania_disabledoption1", 0), ("logomania_disabledoption2", 0), ("logomania_disabledoption3", 0));
			_run.Do("click Bomb");
			Assert.Contains("Bombs: 0", _run.Look());
			Assert.Equal(3, Enumerable.Range(1, 4).Count(i => GameObject.Find("Option" + i).GetComponent<Collider>().enabled));
			// With no bombs left, clicking Bomb opens the shop instead.
			_run.Do("click Bomb");
			Assert.Contains("panels in view: ShopPanel", _run.Look());
			_run.Do("key escape");
			Assert.DoesNotContain("panels in view", _run.Look());
		}

		[Fact]
		public void TheTenthLogoLevelsUpWithAGiftAndTheLastLogosEndTheGame()
		{
			// Level 9 saved, so the right answer on the next logo is the tenth and brings
			// level-up.
			PlayGame(("logomania_level", 9));
			_run.Do(Slot(true), "click Continue");
			Assert.Contains("LevelUpPanel", _run.Look());
			_run.Do("click Gift");
			_run.Run(2);
			// Missing keys read as 7 lives and 4 bombs, and together the two values must come to
			// 12, whichever of the two the gift raised.
			Assert.Equal(8, PlayerPrefs.GetInt("logomania_lives", 7) + PlayerPrefs.GetInt("logomania_erasers", 4) - 4);
			var next = _run.Look();
			Assert.DoesNotContain("LevelUpPanel", next);
			Assert.Contains("LogoNumber: Logo 11", next);
			_run.Do("key escape");
			_run.Until("LogoManiaMainMenu");
			_run.Do("click Play");
			// Leaving and coming back does not show the level-up panel again.
			Assert.DoesNotContain("LevelUpPanel", _run.Until("LogoManiaGame").Look());

			_run.Do(Slot(true), "click Continue");
			Assert.Contains("EndGamePanel", _run.Look());
		}

		[Fact]
		public void Challenge01HasSixLivesAndItsOwnLogosAndEndsLostOrFinishedWithAShare()
		{
			// Level 5 is saved, so the checks can show that the challenge leaves the main game's
			// level alone.
			PlayGame(("logomania_level", 5));
			_run.Do("key escape");
			_run.Until("LogoManiaMainMenu");
			_run.Do("click ChallengesButton", "click Challenge01Button", "click PlayChallenge01");
			var start = _run.Until("LogoManiaGame").Look();
			Assert.Contains("Level: Logo 1/60", start);
			Assert.Equal(6, Count(start, "\u2665"));
			Assert.Contains("Logo shows Challenge0101/sin", start);
			Assert.DoesNotContain("LogoName", start);
			Assert.DoesNotContain("Bomb", start);
			Assert.Equal(new Vector3(0, 560, 0), GameObject.Find("Level").transform.localPosition);
			// Escape in a challenge opens a confirmation dialog, and Cancel keeps the challenge
			// open.
			Assert.Contains("[dialog]", _run.Do("key escape"));
			_run.Do("choose Cancel");

			// Six lives: three wrong answers and one right, then three more wrong after Continue,
			// use up all six and lose the challenge.
			Answer(false, false, false, true);
			_run.Do("click Continue");
			Answer(false, false, false);
			Assert.Contains("panels in view: LostChallengePanel", _run.Look());
			// The loss is counted in the challenge's own KO key, and the main level stays at 5.
			Assert.Equal(1, PlayerPrefs.GetInt("logomania_challenge01kos"));
			Assert.Equal(5, PlayerPrefs.GetInt("logomania_level"));

			_run.Do("click ChallengeMenu");
			_run.Until("LogoManiaMainMenu");
			_run.Do("click ChallengesButton", "click Challenge01Button", "click PlayChallenge01");
			_run.Until("LogoManiaGame");
			// On the new attempt, two right answers in a row bring the Share button.
			Answer(true);
			_run.Do("click Continue");
			Answer(true);
			_run.Do("click Continue");
			Assert.Contains("Share", _run.Look());
			var share = _run.Do("click Share");
			Assert.Contains("[facebook] login", share);
			Assert.Contains("[facebook] feed", share);
			Assert.Equal(5, PlayerPrefs.GetInt("logomania_level"));
		}

		[Fact]
		public void InterstitialsFollowTheRoundsAndAWatchedVideoUnlocksIntoTheRoulette()
		{
			using (new ContentHost("{\"SecondsToShowVideoAd\": 5}"))
			{
				// One life, so the wrong answer after the interstitial locks the game and the
				// Video offer appears.
				PlayGame(("logomania_level", 2), ("logomania_lives", 1));
				_run.Do(Slot(true), "click Continue");
				Assert.Contains("[ads] interstitial shown", _run.Run(2));

				_run.Do(Slot(false));
				Assert.Contains("Video", _run.Look());
				Assert.Contains("[ads] rewarded video shown", _run.Do("click Video"));
				// One second after the video is shown, the game has unlocked into the roulette.
				_run.Run(1);
				Assert.Contains("panels in view: RoulettePanel", _run.Look());
			}
		}
	}
}
