// Builder of the LogoManiaMainMenu scene: the main screen (play, level labels, buttons that open the
// panels), the shop, settings, challenges and Challenge 01 panels that PanelChanger slides in and out,
// each with a PlayMaker FSM for the tween events, and the scene helpers (music, sound, localization).
using Assets.LogoMania.Components.Scripts;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;
using static LogoMania.Example.SceneKit;

namespace LogoMania.Example
{
	/// <summary>
	/// Builds the LogoManiaMainMenu scene. It sets up the scene manager with its transitions and
	/// atlases, then the scene helpers and the main screen, whose MainMenuView methods are the
	/// button callbacks. It then builds four panels (shop, settings, challenges and Challenge 01),
	/// each with a PanelFsm that reacts to PanelChanger's tween events. The panels go to
	/// PanelChanger both as fields and as a list with their sides. The challenges panel gets extra
	/// states so it slides out when Challenge 01 opens, and StartScene comes last.
	/// </summary>
	public static class MainMenuScene
	{
		public static void Build()
		{
			var root = Root();

			// Normal play and Challenge 1 both lead to the Game scene; each atlas is a component
			// on an object of its own.
			Add<LogoManiaMainMenu>(Obj("LogoManiaMainMenu"), m =>
			{
				m._PlayTransition._Scenes = new[] { "LogoManiaGame" };
				m._PlayChallenge1Transition._Scenes = new[] { "LogoManiaGame" };
				m._LogoManiaMainMenuSettings._Scenes = new[] { "LogoManiaMainMenu" };
				m.ReferenceAtlas = Add<UIAtlas>(Obj("ReferenceAtlas"));
				m.FullAtlas = Add<UIAtlas>(Obj("FullAtlas"));
			});

			Add<EnableLocalization>(Obj("Localization"), l => l.EditorLocalization = "English");
			Add<SetSoundInGame>(Obj("SoundSetup"));
			Add<PlayMusic>(Obj("Music"), p => p.Music = "menu");
			var save = Add<SaveGamePlayerPrefsView>(Obj("SaveGame"));
			Add<SaveGameNotificationsView>(save.gameObject);
			Add<SettingsOnlineLoadView>(Obj("OnlineConfig", root), v => v.TimeOut = 5f);
			// An inactive 200-by-200 sprite that every panel FSM plays as its star burst over the
			// panel title.
			var stars = Obj("Stars", root, false);
			Add<UISprite>(stars, s => s.width = s.height = 200);

			// The main screen.
			var main = Obj("Main", root);
			var menu = Add<MainMenuView>(main);
			Add<StretchProportional>(SceneKit.Texture("Logo", main).gameObject, s => s.RootSize = new Vector2(720, 1280));
			Button("Play", main, menu.ExecutePlay);
			Add<SaveGameLevelLabelView>(Label("LevelLabel", main).gameObject);
			Add<SaveGameLogoLabelView>(Label("LogoLabel", main).gameObject);
			// The row sits 400 units below centre, and its three buttons are spaced by an offset
			// of 220.
			var row = Obj("MenuButtons", main);
			row.transform.localPosition = new Vector3(0, -400, 0);
			var rowButtons = new[]
			{
				Button("ShopButton", row, menu.ExecuteShopMenu),
				Button("SettingsButton", row, menu.ExecuteSettingsMenu),
				Button("ChallengesButton", row, menu.ExecuteChallengesMenu)
			};
			Add<VerticalMiddleAlign>(row, a =>
			{
				a.Elements = rowButtons;
				a.Offset = 220;
			});

			// The panels, parked off screen by PanelChanger.
			var panels = Obj("Panels", root);
			var shop = Shop(panels, menu, stars);
			var settings = Settings(panels, menu, save, stars);
			var challenges = SceneKit.Panel("Challenges", panels);
			var challenge01 = SceneKit.Panel("Challenge01", panels);
			var challengesFsm = PanelFsm(challenges, PanelPositions.LEFT, Title("ChallengesTitle", challenges), stars);
			// One shared vector: the Leaving state writes the exit position into it and LeaveSlide
			// reads it. Leave is only handled from In, so the panel slides out over 0.3 seconds
			// with BackIn and ends in Out.
			var leave = new FsmVector3();
			challengesFsm.AddState("Leaving", new CalculateExitPosition { Panel = new FsmOwnerDefault(), Position = PanelPositions.LEFT, PositionVariable = leave });
			challengesFsm.AddState("LeaveSlide", new GoKitPositionTo { TweenGameObject = new FsmOwnerDefault(), Position = leave, Space = Space.Self, Time = 0.3f, EaseCurve = GoEaseType.BackIn });
			challengesFsm.AddTransition("In", "Leave", "Leaving");
			challengesFsm.AddTransition("Leaving", "FINISHED", "LeaveSlide");
			challengesFsm.AddTransition("LeaveSlide", "FINISHED", "Out");
			var open01 = Button("Challenge01Button", challenges, menu.ExecuteOpenChallenge01);
			// The Challenge 01 button already calls ExecuteOpenChallenge01; this adds a second
			// callback that sends Leave to the challenges FSM.
			var send = Add<SendFSMEvent>(open01, s =>
			{
				s.FSM = challengesFsm;
				s.EventName = "Leave";
			});
			open01.GetComponent<UIButton>().onClick.Add(new EventDelegate(send.Execute));
			Button("ChallengesBack", challenges, menu.ExecuteMain);
			PanelFsm(challenge01, PanelPositions.RIGHT, Title("Challenge01Title", challenge01), stars);
			Button("PlayChallenge01", challenge01, menu.ExecutePlayChallenge1);
			Button("Challenge01Back", challenge01, menu.ExecuteMain);

			// Each panel's side here matches the side given to its PanelFsm, so it leaves and is
			// repositioned where PanelChanger parks it. Tweens last 0.3 seconds.
			Add<PanelChanger>(panels, c =>
			{
				c.ShopPanelView = shop;
				c.SettingsPanel = settings;
				c.ChallengesPanel = challenges;
				c.Challenge01Panel = challenge01;
				c.TweenTime = 0.3f;
				c.Panels = new[]
				{
					new Panel { Name = "Shop", PanelGameObject = shop, PanelPosition = PanelPositions.BOTTOM },
					new Panel { Name = "Settings", PanelGameObject = settings, PanelPosition = PanelPositions.RIGHT },
					new Panel { Name = "Challenges", PanelGameObject = challenges, PanelPosition = PanelPositions.LEFT },
					new Panel { Name = "Challenge01", PanelGameObject = challenge01, PanelPosition = PanelPositions.RIGHT }
				};
			});

			StartScene();
		}

		static GameObject Shop(GameObject parent, MainMenuView menu, GameObject stars)
		{
			GameObject grid;
			var panel = ShopPanel.Build("Shop", parent, out grid);
			var title = Title("ShopTitle", panel);
			Button("ShopBack", panel, menu.ExecuteMain);

			// The options pulse one after another once the panel is in.
			var fsm = PanelFsm(panel, PanelPositions.BOTTOM, title, stars, false);
			// The panel is built with settle off, so Entered's FINISHED leads here: the grid's
			// children scale to 1.1 one after another (0.08 seconds each, 0.02 seconds apart),
			// then Settle returns them to scale one before In.
			fsm.AddState("Pop", new GoKitScaleSequenceTo { TweenGameObjectParent = new FsmOwnerDefault(grid), Scale = new Vector3(1.1f, 1.1f, 1f), Time = 0.08f, DelayBetweenTweens = 0.02f, FinishEvent = new FsmEvent("Popped") });
			fsm.AddState("Settle", new GoKitScaleSequenceTo { TweenGameObjectParent = new FsmOwnerDefault(grid), Scale = Vector3.one, Time = 0.08f, DelayBetweenTweens = 0.02f, FinishEvent = new FsmEvent("Settled") });
			fsm.AddTransition("Entered", "FINISHED", "Pop");
			fsm.AddTransition("Pop", "Popped", "Settle");
			fsm.AddTransition("Settle", "Settled", "In");
			return panel;
		}

		static GameObject Settings(GameObject parent, MainMenuView menu, SaveGamePlayerPrefsView save, GameObject stars)
		{
			var panel = SceneKit.Panel("Settings", parent);
			Add<SettingsMainView>(panel);
			var title = Title("SettingsTitle", panel);
			// The switch runs its own OnClick; its button has no onClick of its own.
			Add<SettingsAudioSwitchView>(Button("Sound", panel), s =>
			{
				s.EnabledSprite = "settings_sound_on";
				s.DisabledSprite = "settings_sound_off";
			});
			var language = Obj("LanguageList", panel);
			// These two entries are the only values a select on LanguageList can take.
			Add<UIPopupList>(language, l => l.items.AddRange(new[] { "English", "Spanish" }));
			Add<LanguageSelection>(language);
			Button("Reset", panel, save.ExecuteReset);
			var disclaimer = Button("Disclaimer", panel);
			// The disclaimer text is loaded from Resources under "Disclaimer" and cast to a
			// TextAsset while the scene is built.
			var show = Add<Disclaimer>(disclaimer, d => d.DisclaimerText = (TextAsset)Resources.Load("Disclaimer"));
			disclaimer.GetComponent<UIButton>().onClick.Add(new EventDelegate(show.ShowDisclaimer));
			Button("SettingsBack", panel, menu.ExecuteMain);
			PanelFsm(panel, PanelPositions.RIGHT, title, stars);
			return panel;
		}

		static GameObject Title(string name, GameObject panel)
		{
			var title = Obj(name, panel);
			// Every panel title is a 400-by-100 sprite; the panel FSM pops it and plays the stars
			// under it.
			Add<UISprite>(title, s =>
			{
				s.width = 400;
				s.height = 100;
			});
			return title;
		}

		/// <summary>
		/// The FSM a menu panel carries for PanelChanger's events: a checkpoint when it starts to
		/// enter, a burst of stars and a pop of its title once in, and a reposition at its side after it
		/// leaves. Without settle, the "Entered" state's FINISHED is left for the caller to route.
		/// </summary>
		static PlayMakerFSM PanelFsm(GameObject panel, PanelPositions side, GameObject title, GameObject stars, bool settle = true)
		{
			// The same 680-by-1000 size as the sprite SceneKit.Panel gives the panel.
			Add<UIPanel>(panel, p =>
			{
				p.width = 680;
				p.height = 1000;
			});
			var fsm = Add<PlayMakerFSM>(panel);
			fsm.AddState("Out");
			fsm.AddState("Entering", new PassCheckpoint { CheckPointName = "Menu: " + panel.name });
			fsm.AddState("Sliding");
			fsm.AddState("Entered", new CFXPlay { FX = stars, Parent = title });
			fsm.AddState("In");
			fsm.AddState("Exited", new RepositionPanel { Panel = new FsmOwnerDefault(), Position = side });
			// BeginEnterTween restarts entry from Out or In; only Sliding takes
			// FinishedEnterTween, which moves on to the star burst.
			fsm.AddTransition("Out", "BeginEnterTween", "Entering");
			fsm.AddTransition("In", "BeginEnterTween", "Entering");
			fsm.AddTransition("Entering", "FINISHED", "Sliding");
			fsm.AddTransition("Sliding", "FinishedEnterTween", "Entered");
			if (settle)
			{
				fsm.AddState("TitlePop", new GoKitScaleTo { TweenGameObject = new FsmOwnerDefault(title), Scale = new Vector3(1.2f, 1.2f, 1f), Time = 0.15f, EaseCurve = GoEaseType.BackOut });
				fsm.AddState("TitleSettle", new GoKitScaleTo { TweenGameObject = new FsmOwnerDefault(title), Scale = Vector3.one, Time = 0.15f, EaseCurve = GoEaseType.Linear });
				fsm.AddTransition("Entered", "FINISHED", "TitlePop");
				fsm.AddTransition("TitlePop", "FINISHED", "TitleSettle");
				fsm.AddTransition("TitleSettle", "FINISHED", "In");
			}
			// An exit tween finishing in Out, Sliding or In goes to Exited, where RepositionPanel
			// puts the panel back at its side before FINISHED returns it to Out.
			fsm.AddTransition("Out", "FinishedExitTween", "Exited");
			fsm.AddTransition("Sliding", "FinishedExitTween", "Exited");
			fsm.AddTransition("In", "FinishedExitTween", "Exited");
			fsm.AddTransition("Exited", "FINISHED", "Out");
			return fsm;
		}
	}
}
