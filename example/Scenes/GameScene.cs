// Builder of the Game scene: the logo quiz in both modes (the menu's transition sets the mode). It holds
// the game's scene manager, the panel controller with its panels (shop first), the logo, its name and
// four answer buttons, the save-game labels and counters, bombs, lock, roulette, level-up, end and
// challenge panels, and the in-game shop.
using Assets.Code.ViewModel.Generated;
using Assets.LogoMania.Components.Scripts;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

namespace LogoMania.Example
{
	/// <summary>
	/// Builds the Game scene under one UI root. It adds the scene manager with its transition
	/// targets, the audio and save views, and inactive effect objects. Then it builds the play area
	/// (logo, four answer buttons, counters, shop and bomb buttons) and each panel with its views,
	/// several of which carry a PlayMaker FSM driven by tween events. A PanelController lists the
	/// panels in a fixed order, and StartScene comes last. Some click lambdas read a view variable
	/// that is only assigned after the button exists; they read it at click time, not at build
	/// time.
	/// </summary>
	public static class GameScene
	{
		public static void Build()
		{
			var root = SceneKit.Root();

			// The quit transition leads to the main menu scene, while the settings transition
			// names this scene itself.
			SceneKit.Add<LogoManiaGame>(SceneKit.Obj("LogoManiaGame"), g =>
			{
				g._QuitGameTransition._Scenes = new[] { "LogoManiaMainMenu" };
				g._LogoManiaGameSettings._Scenes = new[] { "LogoManiaGame" };
			});

			var audio = SceneKit.Obj("Audio", root);
			SceneKit.Add<PlayMusic>(audio, m => m.Music = "music_game");
			SceneKit.Add<SetSoundInGame>(audio);
			SceneKit.Add<SettingsOnlineLoadView>(SceneKit.Obj("OnlineSettings", root));
			SceneKit.Add<SaveGamePlayerPrefsView>(SceneKit.Obj("SavePlayerPrefs", root));
			SceneKit.Add<SaveGameAnalyticsView>(SceneKit.Obj("SaveAnalytics", root));
			SceneKit.Add<SaveGameNotificationsView>(SceneKit.Obj("SaveNotifications", root));

			// Effect prefabs: inactive placeholders that the spawn system copies.
			var effects = SceneKit.Obj("Effects", root);
			// Made inactive so they do not show in the scene; they are handed to views below as
			// the effects to copy.
			var wrongExplosion = SceneKit.Obj("WrongExplosion", effects, false);
			var eraserEffect = SceneKit.Obj("EraserEffect", effects, false);
			var lifeExplosion = SceneKit.Obj("LifeExplosion", effects, false);
			var confetti = SceneKit.Obj("Confetti", effects, false);

			// The play area.
			var game = SceneKit.Obj("Game", root);
			SceneKit.Add<LogoManiaView>(game);
			SceneKit.Add<MainGameTickNow>(SceneKit.Obj("Tick", game));

			var logo = SceneKit.Texture("Logo", game);
			// The marker is a child of the logo texture, so it moves with the logo; its view is
			// given that same texture.
			var marker = SceneKit.Obj("MissingMarker", logo.gameObject);
			SceneKit.Add<UISprite>(marker, s => s.width = s.height = 64);
			SceneKit.Add<MainGameMissingMarkerView>(marker, m => m.MainTexture = logo);
			SceneKit.Add<DisableIfChallenge>(marker);
			var logoName = SceneKit.Label("LogoName", game);
			SceneKit.Add<LogoManiaLogoNameView>(logoName.gameObject);
			SceneKit.Add<DisableIfChallenge>(logoName.gameObject);

			// Filled by the loop and handed to the texture loader near the end, one texture per
			// answer button in order.
			var options = new UITexture[4];
			for (int i = 0; i < 4; i++)
			{
				int order = i;
				// Declared null before the button so the click lambda can capture it; the
				// assignment two lines down happens before any click can run.
				LogoManiaOptionView option = null;
				var button = SceneKit.Button("Option" + (i + 1), game, () => option.ClickAnswer());
				// A two-by-two grid: i = 0 gives (-170, -260), 1 gives (170, -260), 2 gives (-170,
				// -560), 3 gives (170, -560).
				button.transform.localPosition = new Vector3(i % 2 == 0 ? -170 : 170, i < 2 ? -260 : -560, 0);
				option = SceneKit.Add<LogoManiaOptionView>(button, o =>
				{
					o.LocalOrder = order;
					o.Explosion = wrongExplosion;
					o.Eraser = eraserEffect;
					o.ErrorAudio = "fx_error";
					o.EraserAudio = "fx_eraser";
				});
				// Each answer button holds a child named just "Option", so this name occurs four
				// times in the scene.
				options[i] = SceneKit.Texture("Option", button);
				SceneKit.Add<SaveGameDisableLogoView>(button);
			}

			var level = SceneKit.Label("Level", game);
			SceneKit.Add<SaveGameLevelLabelView>(level.gameObject);
			// In a challenge the level label moves to (0, 560) at unit scale; the lives row below
			// does the same at (0, 480).
			SceneKit.Add<ChangeTransformIfChallenge>(level.gameObject, c =>
			{
				c.ChallengePosition = new Vector3(0, 560, 0);
				c.ChallengeScale = Vector3.one;
			});
			var logoNumber = SceneKit.Label("LogoNumber", game);
			SceneKit.Add<SaveGameLogoLabelView>(logoNumber.gameObject);
			SceneKit.Add<DisableIfChallenge>(logoNumber.gameObject);
			var progress = SceneKit.Obj("Progress", game);
			SceneKit.Add<UISlider>(progress);
			SceneKit.Add<SaveGameLevelProgressBarView>(progress);

			var lives = SceneKit.Obj("Lives", game);
			var hearts = SceneKit.Obj("Hearts", lives);
			// The hearts stand in a row; a heart's art is a sign in a label, so that a look shows the
			// lives the counter draws.
			for (int i = 1; i <= 6; i++) SceneKit.Label("Heart" + i, hearts, "\u2665").transform.localPosition = new Vector3(60 * i, 0, 0);
			// A 48-by-48 sprite with its own count label, given to the live counter as the
			// alternate to the row of six hearts.
			var moreLives = SceneKit.Obj("MoreLives", lives);
			SceneKit.Add<UISprite>(moreLives, s => s.width = s.height = 48);
			SceneKit.Label("LivesCount", moreLives);
			SceneKit.Add<SaveGameLiveCounterView>(lives, l =>
			{
				l.Counter = hearts;
				l.AlternateCounter = moreLives;
				l.Explosion = lifeExplosion;
			});
			SceneKit.Add<ChangeTransformIfChallenge>(lives, c =>
			{
				c.ChallengePosition = new Vector3(0, 480, 0);
				c.ChallengeScale = Vector3.one;
			});

			var shopButton = SceneKit.Button("Shop", game);
			// This EnterPanel is named "Shop", like the shop's entry in the PanelController list;
			// the button's click calls Enter, and the bomb view receives the same component.
			var shopEnter = SceneKit.Add<EnterPanel>(shopButton, e => e.Name = "Shop");
			shopButton.GetComponent<UIButton>().onClick.Add(new EventDelegate(shopEnter.Enter));
			SceneKit.Add<DisableIfChallenge>(shopButton);

			MainGameUseBomb bomb = null;
			// Same deferred capture as the answer buttons: TryBomb runs on the MainGameUseBomb
			// assigned on the next line.
			var bombButton = SceneKit.Button("Bomb", game, () => bomb.TryBomb());
			bomb = SceneKit.Add<MainGameUseBomb>(bombButton, b => b.ShopEnterPanel = shopEnter);
			SceneKit.Add<SaveGameEraserLabelView>(SceneKit.Label("Bombs", bombButton).gameObject);
			SceneKit.Add<DisableIfChallenge>(bombButton);

			// Panels, the shop first: LogoManiaView reads Panels[0] as the shop.
			GameObject shopGrid;
			var shopPanel = ShopPanel.Build("ShopPanel", root, out shopGrid);
			var shopBack = SceneKit.Button("ShopBack", shopPanel);
			// A second EnterPanel, also named "Shop", whose Dismiss the back button calls to close
			// the shop.
			var dismiss = SceneKit.Add<EnterPanel>(shopBack, e => e.Name = "Shop");
			shopBack.GetComponent<UIButton>().onClick.Add(new EventDelegate(dismiss.Dismiss));

			var congratulation = SceneKit.Panel("CongratulationPanel", root);
			var fullLogo = SceneKit.Texture("FullLogo", congratulation);
			var logoTitle = SceneKit.Label("LogoTitle", congratulation);
			var congratulationView = SceneKit.Add<LogoManiaCongratulationView>(congratulation);
			SceneKit.Button("Continue", congratulation, () => congratulationView.ExecuteContinue());
			// When the panel's enter tween finishes, Celebrate plays the confetti under the full
			// logo; FINISHED returns the machine to Idle, so the next entry can fire it again.
			SceneKit.Add<PlayMakerFSM>(congratulation, fsm =>
			{
				fsm.AddState("Idle");
				fsm.AddState("Celebrate", new CFXPlay { FX = confetti, Parent = fullLogo.gameObject });
				fsm.AddTransition("Idle", "FinishedEnterTween", "Celebrate");
				fsm.AddTransition("Celebrate", "FINISHED", "Idle");
			});

			// Given the marker, the logo name and the congratulation title, the objects this
			// component turns off for a challenge logo.
			SceneKit.Add<MainGameDisableIfChallengeLogo>(SceneKit.Obj("ChallengeLogo", game), c =>
			{
				c.MissingMarker = marker;
				c.MainName = logoName.gameObject;
				c.CongratulationsName = logoTitle.gameObject;
			});

			var lockPanel = SceneKit.Panel("LockPanel", root);
			SceneKit.Add<LogoManiaLockView>(lockPanel);
			SceneKit.Add<SaveGameLockLevelNumberLabelView>(SceneKit.Label("LockLevel", lockPanel).gameObject);
			SceneKit.Add<SaveGameLockTimerLabelView>(SceneKit.Label("LockTimer", lockPanel).gameObject);
			var videoButton = SceneKit.Obj("VideoButton", lockPanel);
			// Deferred like the others: the Video button calls ShowVideo on the SaveGameAdView
			// assigned three lines below. That view gets the whole VideoButton object and a
			// mid-grey colour.
			SaveGameAdView ads = null;
			SceneKit.Button("Video", videoButton, () => ads.ShowVideo());
			SceneKit.Label("VideoText", videoButton);
			ads = SceneKit.Add<SaveGameAdView>(SceneKit.Obj("Ads", game), a =>
			{
				a.VideoButton = videoButton;
				a.DisabledColor = new Color(0.5f, 0.5f, 0.5f, 1f);
			});

			var roulettePanel = SceneKit.Panel("RoulettePanel", root);
			var wheel = SceneKit.Button("Wheel", roulettePanel);
			var numbers = SceneKit.Obj("Numbers", wheel);
			SceneKit.Add<UISprite>(numbers, s => s.width = s.height = 600);
			var centre = SceneKit.Obj("Centre", wheel);
			SceneKit.Add<UISprite>(centre, s => s.spriteName = "bonus_roulette_center");
			SceneKit.Add<ShopRewardX2View>(centre);
			var triangle = SceneKit.Obj("Pointer", roulettePanel);
			SceneKit.Add<UISprite>(triangle);
			var result = SceneKit.Obj("Result", roulettePanel);
			SceneKit.Label("RouletteResult", result);
			var roulette = SceneKit.Add<RouletteUnlockGameView>(roulettePanel, r =>
			{
				r.Numbers = new[] { 4, 1, 2, 3, 4, 1, 2, 10, 4, 1, 2, 3 };
				r.RouletteNumbers = numbers.transform;
				r.Triangle = triangle.transform;
				r.ResultPanel = result.transform;
			});
			// The wheel's click component points back at the roulette view built just above.
			SceneKit.Add<RouletteClick>(wheel, c => c.RouletteView = roulette);
			// After the roulette panel's enter tween finishes, the FSM passes the "roulette_shown"
			// checkpoint and then returns to Idle.
			SceneKit.Add<PlayMakerFSM>(roulettePanel, fsm =>
			{
				fsm.AddState("Idle");
				fsm.AddState("Shown", new PassCheckpoint { CheckPointName = "roulette_shown" });
				fsm.AddTransition("Idle", "FinishedEnterTween", "Shown");
				fsm.AddTransition("Shown", "FINISHED", "Idle");
			});

			var levelUpPanel = SceneKit.Panel("LevelUpPanel", root);
			var arrow = SceneKit.Obj("Arrow", levelUpPanel);
			SceneKit.Add<UISprite>(arrow);
			var tapHint = SceneKit.Obj("TapHint", levelUpPanel);
			SceneKit.Add<UISprite>(tapHint);
			var gift = SceneKit.Button("Gift", levelUpPanel);
			SceneKit.Add<tk2dSpriteAnimator>(SceneKit.Obj("GiftAnimation", gift));
			// The level-up component on the gift gets the arrow and the tap hint, the hint being
			// the one object disabled during the animation.
			SceneKit.Add<MainGameLevelUp>(gift, l =>
			{
				l.Flecha = arrow;
				l.DisableDuringAnimation = new[] { tapHint };
			});
			// Each time the panel finishes entering, the arrow scales to 1.2 over 0.3 seconds with
			// a BackOut ease.
			SceneKit.Add<PlayMakerFSM>(levelUpPanel, fsm =>
			{
				fsm.AddState("Idle");
				fsm.AddState("Pulse", new GoKitScaleTo
				{
					TweenGameObject = new HutongGames.PlayMaker.FsmOwnerDefault(arrow),
					Time = 0.3f,
					Scale = new Vector3(1.2f, 1.2f, 1f),
					EaseCurve = GoEaseType.BackOut
				});
				fsm.AddTransition("Idle", "FinishedEnterTween", "Pulse");
				fsm.AddTransition("Pulse", "FINISHED", "Idle");
			});

			var endPanel = SceneKit.Panel("EndGamePanel", root);
			var finishedGame = SceneKit.Add<LogoManiaFinishedGameView>(endPanel);
			SceneKit.Button("EndGameMenu", endPanel, () => finishedGame.ExecuteQuitGame());

			var lostPanel = SceneKit.Panel("LostChallengePanel", root);
			var congrat = SceneKit.Label("Congrat", lostPanel);
			var youFinished = SceneKit.Label("YouFinished", lostPanel);
			var moreChallenges = SceneKit.Label("MoreChallenges", lostPanel);
			LogoManiaFinishedChallengeView finishedChallenge = null;
			// TryAgain and ChallengeMenu both call ExecuteQuitGame on the view assigned below,
			// which also receives the three labels and both buttons.
			var tryAgain = SceneKit.Button("TryAgain", lostPanel, () => finishedChallenge.ExecuteQuitGame());
			var share = SceneKit.Button("Share", lostPanel);
			SceneKit.Add<EndChallengeShareOnFB>(share);
			finishedChallenge = SceneKit.Add<LogoManiaFinishedChallengeView>(lostPanel, f =>
			{
				f.Congrat = congrat;
				f.YouFinished = youFinished;
				f.MoreChallenges = moreChallenges;
				f.TryAgain = tryAgain;
				f.ShareThis = share;
			});
			SceneKit.Button("ChallengeMenu", lostPanel, () => finishedChallenge.ExecuteQuitGame());

			// Made after the congratulation view, so its TextureLoadView is set here instead of in
			// an inspector action; the loader gets the main, full and four option textures.
			congratulationView.TextureLoadView = SceneKit.Add<LogoManiaTextureLoadView>(SceneKit.Obj("TextureLoader", game), t =>
			{
				t.MainTexture = logo;
				t.FullTexture = fullLogo;
				t.OptionTextures = options;
			});

			// The order of this array matters: the shop must stay at index 0. Each entry pairs a
			// name with the side it slides from, and the play area is the main panel.
			SceneKit.Add<PanelController>(SceneKit.Obj("PanelController", root), p =>
			{
				p.MainPanel = game;
				p.Panels = new[]
				{
					Panel("Shop", shopPanel, PanelPositions.BOTTOM),
					Panel("Congratulation", congratulation, PanelPositions.TOP),
					Panel("Lock", lockPanel, PanelPositions.TOP),
					Panel("Roulette", roulettePanel, PanelPositions.BOTTOM),
					Panel("LevelUp", levelUpPanel, PanelPositions.TOP),
					Panel("EndGame", endPanel, PanelPositions.BOTTOM),
					Panel("LostChallenge", lostPanel, PanelPositions.BOTTOM)
				};
			});

			// Must stay the last call so the GameManager is added after every object above.
			SceneKit.StartScene();
		}

		/// <summary>
		/// The global:: prefix reaches the Panel type, because inside this class the bare name
		/// Panel means this method.
		/// </summary>
		static global::Panel Panel(string name, GameObject go, PanelPositions position)
		{
			return new global::Panel { Name = name, PanelGameObject = go, PanelPosition = position };
		}
	}
}
