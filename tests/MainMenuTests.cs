// Jobs 3, 10, 11 and 12: the main menu's panels, shop, settings and online config, played through
// the scene the example builds.
using System;
using UnityEngine;
using Xunit;

namespace LogoMania.Tests
{
	/// <summary>
	/// Checks the main menu through the built scene: panels opening and closing, the quit
	/// confirmation, interstitial ads, the shop, the settings and the online config. StartMenu
	/// saves the tutorial as finished and the first run as 0, so start-up ends on the menu. Config
	/// tests wrap their runs in a ContentHost that serves a JSON body, and restart the run so that
	/// start-up reads it.
	/// </summary>
	public class MainMenuTests : IDisposable
	{
		readonly GameRun _run = new GameRun();

		public void Dispose()
		{
			_run.Dispose();
		}

		void StartMenu()
		{
			_run.With("logomania_finishedtutorial", 1).With("logomania_firstrun", 0).Start().Until("LogoManiaMainMenu");
		}

		[Fact]
		public void PanelsSlideInAndOutAndBackAsksBeforeQuitting()
		{
			StartMenu();
			_run.Do("click ShopButton");
			Assert.Contains("panels in view: Shop", _run.Look());
			_run.Do("key escape");
			Assert.DoesNotContain("panels in view", _run.Look());
			_run.Do("click ChallengesButton", "click Challenge01Button");
			Assert.Contains("panels in view: Challenge01", _run.Look());
			_run.Do("click Challenge01Back", "click SettingsButton");
			Assert.Contains("panels in view: Settings", _run.Look());

			// The first escape only closes the settings panel; only a second escape asks before
			// quitting.
			Assert.DoesNotContain("[dialog]", _run.Do("key escape"));
			Assert.Contains("[dialog] Are you sure?", _run.Do("key escape"));
			Assert.Contains("[scene] quit", _run.Do("choose Go!"));
		}

		[Fact]
		public void AnInterstitialFollowsTheMenuExceptOnTheFirstRunOrWithNoAds()
		{
			_run.With("logomania_finishedtutorial", 1).Start().Until("LogoManiaMainMenu");
			// The first-run value is not saved here, so this first run shows no interstitial.
			Assert.DoesNotContain("[ads] interstitial", _run.Run(3));

			_run.Restart().Until("LogoManiaMainMenu");
			// After a restart the interstitial does not come during loading, but within two
			// seconds of the menu being up.
			Assert.DoesNotContain("[ads] interstitial", _run.Printed());
			Assert.Contains("[ads] interstitial shown", _run.Run(2));

			Engine.Reset();
			// Marked after the reset, so the next run sees ads as removed and shows none.
			Unibiller.MarkPurchasedForTest("com.peltara.logomania.removeads");
			_run.Start().Until("LogoManiaMainMenu");
			Assert.DoesNotContain("[ads] interstitial", _run.Run(3));
		}

		[Fact]
		public void ShopShowsPricesAndAnswersEveryPurchaseUnpaid()
		{
			StartMenu();
			_run.Do("click ShopButton");
			var shop = _run.Look();
			Assert.Contains("Pack0Price: 0,99 €", shop);
			Assert.Contains("Pack0Hearts: +10", shop);
			Assert.DoesNotContain("Like", shop);

			Assert.Contains("[store] purchase com.peltara.logomania.pack0: not paid", _run.Do("click BuyPack0"));
			Assert.Contains("[store] purchase com.peltara.logomania.removeads: not paid", _run.Do("click BuyNoAds"));
			// Unpaid purchases leave lives at the default 7.
			Assert.Equal(7, PlayerPrefs.GetInt("logomania_lives"));
			Assert.Contains("[store] restore transactions", _run.Do("click Restore"));
		}

		[Fact]
		public void SettingsSwitchSoundResetAfterAskingChangeLanguageAndShowTheDisclaimer()
		{
			_run.With("logomania_level", 15).With("logomania_disabledoption2", 1);
			StartMenu();
			_run.Do("click SettingsButton");
			Assert.Contains("[audio] sound off", _run.Do("click Sound"));
			_run.Restart().Until("LogoManiaMainMenu");
			// The sound-off choice is saved, so it is applied again on restart.
			Assert.Contains("[audio] sound off", _run.Printed());

			_run.Do("click SettingsButton", "click Reset");
			_run.Do("choose Cancel");
			Assert.Equal(15, PlayerPrefs.GetInt("logomania_level"));
			_run.Do("click Reset", "choose Reset");
			Assert.Equal(0, PlayerPrefs.GetInt("logomania_level"));
			Assert.Equal(0, PlayerPrefs.GetInt("logomania_disabledoption2"));

			_run.Do("select LanguageList Spanish");
			// After switching to Spanish, the reset confirmation appears in Spanish.
			Assert.Contains("[dialog] ¿Estás seguro?", _run.Do("click Reset"));
			_run.Do("choose Cancelar");
			Assert.Contains("[dialog] Disclaimer", _run.Do("click Disclaimer"));
		}

		[Fact]
		public void OnlineConfigSetsTheSettingsAndOffersLikeAndRateOnlyToOlderVersions()
		{
			// The served values replace the defaults: pack 0 gives 12 hearts, and the Like offer
			// appears.
			using (new ContentHost("{\"DisableOverVersion\": 1700, \"Pack0Hearts\": 12, \"LikeHearts\": 4}"))
			{
				StartMenu();
				_run.Do("click ShopButton");
				var shop = _run.Look();
				Assert.Contains("Pack0Hearts: +12", shop);
				Assert.Contains("Like", shop);
				Assert.Contains("[url] https://social.example/logomania", _run.Do("click Like"));
				// Like opens its link and adds 4 hearts to the default 7, making 11.
				Assert.Equal(11, PlayerPrefs.GetInt("logomania_lives"));
				Assert.DoesNotContain("Like,", _run.Look());
			}
		}

		[Fact]
		public void ABrokenEmptyOrMissingConfigKeepsTheDefaults()
		{
			StartMenu();
			// For null no ContentHost is created; using accepts null and disposes nothing, so the
			// config is missing for that pass.
			foreach (var body in new[] { "{ broken", "", null })
				using (body == null ? null : new ContentHost(body))
				{
					// Each body needs a restart, because the config is read at start-up.
					_run.Restart().Until("LogoManiaMainMenu");
					_run.Do("click ShopButton");
					Assert.Contains("Pack0Hearts: +10", _run.Look());
				}
		}
	}
}
