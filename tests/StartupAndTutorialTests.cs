// Jobs 1 and 2: start-up through the bundles and initialization scenes, and the tutorial, played
// through the scenes the example builds.
using System;
using UnityEngine;
using Xunit;

namespace LogoMania.Tests
{
	/// <summary>
	/// Runs start-up from a fresh data folder and checks the order of the scenes and the services
	/// started on the way. It then plays the tutorial's clicks, wrong logos, steps and quit dialog.
	/// InOrder checks that printed parts appear in sequence.
	/// </summary>
	public class StartupAndTutorialTests : IDisposable
	{
		readonly GameRun _run = new GameRun();

		public void Dispose()
		{
			_run.Dispose();
		}

		static void InOrder(string text, params string[] parts)
		{
			int at = 0;
			foreach (var part in parts)
			{
				// Each search starts after the end of the previous match, so parts must appear in
				// the given order without overlapping; for example "b" then "a" fails on "ab".
				var found = text.IndexOf(part, at, StringComparison.Ordinal);
				Assert.True(found >= 0, "missing, or out of order: " + part);
				at = found + part.Length;
			}
		}

		[Fact]
		public void AFreshRunStartsTheServicesAndGoesToTheTutorialAndAFinishedOneToTheMenu()
		{
			_run.Start().Until("LogoManiaTutorial");
			var start = _run.Printed();
			InOrder(start, "[scene] LogoManiaBundles", "[scene] LogoManiaInitialization", "[scene] LogoManiaTutorial");
			Assert.Contains("[store] ready", start);
			Assert.Contains("[analytics] session start", start);
			Assert.Contains("[facebook] init", start);
			Assert.Contains("[ads]", start);

			_run.Do("click RightLogo", "click Continue", "click Finish");
			_run.Until("LogoManiaMainMenu");
			// Finishing the tutorial is saved, so a restart on the same folder skips it.
			_run.Restart().Until("LogoManiaMainMenu");
			Assert.DoesNotContain("LogoManiaTutorial", _run.Printed());
		}

		[Fact]
		public void WrongLogosGlowAndExplodeAndTheStepsShowTheLogoLivesAndBombs()
		{
			_run.Start().Until("LogoManiaTutorial");
			_run.Do("click WrongLogo1");
			Assert.True(GameObject.Find("WrongLogo1").transform.FindChild("Glow").gameObject.activeSelf);
			Assert.NotNull(GameObject.Find("ExplosionFX(Clone)"));
			// The clicked wrong logo drops out of the printed view.
			Assert.DoesNotContain("WrongLogo1", _run.Look());

			_run.Do("click RightLogo");
			var lives = _run.Look();
			Assert.Contains("panels in view: LivesPanel", lives);
			Assert.Contains("Logo shows FullLogo", lives);
			_run.Do("click Continue");
			Assert.Contains("BombsPanel", _run.Look());

			Assert.Contains("[dialog] Are you sure?", _run.Do("key escape"));
			_run.Do("choose Cancel");
			// Cancel on the quit dialog keeps the tutorial scene loaded.
			Assert.Equal("LogoManiaTutorial", Engine.CurrentScene);
		}
	}
}
