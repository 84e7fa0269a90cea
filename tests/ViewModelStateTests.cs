// Job 16: view model state written to a serializer stream reads back into a new view model.
using UnityEngine;
using Xunit;

namespace LogoMania.Tests
{
	/// <summary>
	/// Checks that view model state survives a round trip through a SerializerStream, for each view
	/// model type. RoundTrip writes a filled view model to a stream, binds a new instance and reads
	/// the stream into it. Values left unset come back at their defaults, and a nested view model
	/// comes back only with deep serialization.
	/// </summary>
	public class ViewModelStateTests
	{
		static T RoundTrip<T>(T viewModel, bool deep = false) where T : ViewModel, new()
		{
			var stream = new SerializerStream { DeepSerialize = deep };
			viewModel.Write(stream);
			// The copy is a new instance bound before Read, so every value it ends up with comes
			// from the stream.
			var copy = new T();
			copy.Bind();
			copy.Read(stream);
			return copy;
		}

		[Fact]
		public void WriteAndReadRoundTripEveryViewModel()
		{
			var save = RoundTrip(new SaveGameViewModel(new SaveGameController())
			{
				Level = 7, Lives = 3, Erasers = 2, DisabledOption2 = true, FinishedTutorial = true, GameKOs = 4, Challenge01KOs = 5
			});
			// DisabledOption1 was never set, so it reads back false.
			Assert.Equal((7, 3, 2, false, true, true, 4, 5),
				(save.Level, save.Lives, save.Erasers, save.DisabledOption1, save.DisabledOption2, save.FinishedTutorial, save.GameKOs, save.Challenge01KOs));

			var settings = RoundTrip(new SettingsViewModel(new SettingsController()) { SoundEnabled = true, Pack3Hearts = 100, RoundsPerAd = 3, SecondsToShowVideoAd = 900 });
			Assert.Equal((true, 100, 3, 900), (settings.SoundEnabled, settings.Pack3Hearts, settings.RoundsPerAd, settings.SecondsToShowVideoAd));

			var shop = RoundTrip(new ShopViewModel(new ShopController()) { Liked = true, NoAdsBought = true });
			// Rated was left unset and reads back false.
			Assert.Equal((true, false, true), (shop.Liked, shop.Rated, shop.NoAdsBought));

			Assert.Equal(MenuState.Settings, RoundTrip(new MainMenuViewModel(new MainMenuController()) { Status = MenuState.Settings }).Status);
			Assert.True(RoundTrip(new RouletteUnlockGameViewModel(new RouletteUnlockGameController()) { Enabled = true }).Enabled);

			var initialization = RoundTrip(new InitializationViewModel(new InitializationController()) { Ready = true, Tutorial = true });
			Assert.Equal((true, true), (initialization.Ready, initialization.Tutorial));

			var game = RoundTrip(new MainGameViewModel(new MainGameController())
			{
				Name = "Logo", Status = LogoManiaGameState.Locked, ErasedOption = 2, MissingMarker = new Vector2(0.25f, 0.5f)
			});
			Assert.Equal(("Logo", LogoManiaGameState.Locked, 2, new Vector2(0.25f, 0.5f)), (game.Name, game.Status, game.ErasedOption, game.MissingMarker));

			var tutorial = new TutorialViewModel(new TutorialController()) { Step = TutorialStep.Bombs, SaveGame = new SaveGameViewModel(new SaveGameController()) { Level = 9 } };
			// Without deep serialization the nested SaveGame is not carried, so it reads back as
			// null.
			Assert.Null(RoundTrip(tutorial).SaveGame);
			var deep = RoundTrip(tutorial, deep: true);
			// With deep serialization the nested save comes back too, with its level of 9.
			Assert.Equal((TutorialStep.Bombs, 9), (deep.Step, deep.SaveGame.Level));
		}
	}
}
