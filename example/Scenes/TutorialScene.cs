// Builder of the LogoManiaTutorial scene: a logo with a missing part and its four options (three wrong
// ones that glow and explode, the right one ends the first step), then the lives panel and the bombs
// panel that slide in through their state machines, and the button that finishes the tutorial.
using Assets.LogoMania.Components.Scripts;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using UnityEngine;

namespace LogoMania.Example
{
	public static class TutorialScene
	{
		public static void Build()
		{
			var explosion = SceneKit.Obj("ExplosionFX", null, false);
			var stars = SceneKit.Obj("StarsFX", null, false);

			var root = SceneKit.Root();
			var sound = SceneKit.Obj("Sound", root);
			SceneKit.Add<SetSoundInGame>(sound);
			SceneKit.Add<PlayMusic>(sound, m => m.Music = "menu");

			SceneKit.Add<SaveGamePlayerPrefsView>(SceneKit.Obj("SaveGame", root));
			var view = SceneKit.Add<TutorialMainView>(SceneKit.Obj("Tutorial", root));

			// First step: the logo and its options.
			var firstStep = SceneKit.Obj("FirstStep", root);
			var logo = SceneKit.Texture("Logo", firstStep);
			var missingMarker = SceneKit.Obj("MissingMarker", firstStep);
			SceneKit.Add<UISprite>(missingMarker, s => s.width = s.height = 80);
			var wrongLogos = SceneKit.Obj("WrongLogos", firstStep);
			for (int i = 1; i <= 3; i++)
			{
				var wrong = SceneKit.Button("WrongLogo" + i, wrongLogos);
				wrong.transform.localPosition = new Vector3(-300 + 200 * i, -400, 0);
				SceneKit.Texture("Option", wrong);
				var glow = SceneKit.Obj("Glow", wrong, false);
				SceneKit.Add<UISprite>(glow, s => s.width = s.height = 160);
				SceneKit.Add<TutorialOnClickEnableGlow>(wrong, g =>
				{
					g.Glow = glow;
					g.Explosion = explosion;
				});
			}
			var right = SceneKit.Button("RightLogo", firstStep, view.ExecuteFinishFirstStep);
			right.transform.localPosition = new Vector3(300, -400, 0);
			SceneKit.Texture("Option", right);

			// The wrong options leave, then the lives panel slides in.
			var livesPanel = SceneKit.Panel("LivesPanel", root);
			var lives = SceneKit.Obj("Lives", livesPanel);
			for (int i = 1; i <= 3; i++) SceneKit.Add<UISprite>(SceneKit.Obj("Life" + i, lives), s => s.width = s.height = 80);
			SceneKit.Button("Continue", livesPanel, view.ExecuteFinishSecondStep);

			var exitWrong = SceneKit.Add<PlayMakerFSM>(wrongLogos);
			exitWrong.AddState("Wait");
			exitWrong.AddState("ExitWrong", new GoKitScaleSequenceTo
			{
				Scale = Vector3.zero,
				Time = 0.2f,
				DelayBetweenTweens = 0.1f,
				EaseCurve = GoEaseType.BackIn,
				FinishEvent = new FsmEvent("WrongGone")
			});
			// Once shrunk away, the wrong options are switched off.
			SceneKit.Add<DisableAfterTween>(wrongLogos);
			exitWrong.AddState("LivesEnter", new GoKitPositionTo
			{
				TweenGameObject = new FsmOwnerDefault(livesPanel),
				Position = Vector3.zero,
				Space = Space.Self,
				Time = 0.3f,
				EaseCurve = GoEaseType.BackOut
			}, new SendMessage { MethodName = "Disable" });
			exitWrong.AddTransition("Wait", "ExitWrong", "ExitWrong");
			exitWrong.AddTransition("ExitWrong", "WrongGone", "LivesEnter");

			// The bombs panel slides in on the second step.
			var bombsPanel = SceneKit.Panel("BombsPanel", root);
			var bombs = SceneKit.Obj("Bombs", bombsPanel);
			for (int i = 1; i <= 3; i++) SceneKit.Add<UISprite>(SceneKit.Obj("Bomb" + i, bombs), s => s.width = s.height = 80);
			SceneKit.Button("Finish", bombsPanel, view.ExecuteFinishTutorial);

			var bombsEnter = SceneKit.Add<PlayMakerFSM>(bombsPanel);
			bombsEnter.AddState("Wait");
			bombsEnter.AddState("Enter", new GoKitPositionTo
			{
				Position = Vector3.zero,
				Space = Space.Self,
				Time = 0.3f,
				EaseCurve = GoEaseType.BackOut
			}, new PassCheckpoint { CheckPointName = "Tutorial bombs" });
			bombsEnter.AddTransition("Wait", "StartTween", "Enter");

			// Both panels wait off screen until their step.
			SceneKit.Add<PanelController>(SceneKit.Obj("Panels", root), p =>
			{
				p.MainPanel = firstStep;
				p.Panels = new[]
				{
					new Panel { Name = "Lives", PanelGameObject = livesPanel, PanelPosition = PanelPositions.RIGHT },
					new Panel { Name = "Bombs", PanelGameObject = bombsPanel, PanelPosition = PanelPositions.BOTTOM }
				};
			});

			view.BombPanelEnterFSM = bombsEnter;
			view.FirstStepOptions = new TutorialMainViewFirstStepOptions
			{
				MissingMarker = missingMarker,
				NextFSM = exitWrong,
				LogoTex = logo,
				ConTex = new Texture2D(1, 1) { name = "FullLogo" },
				Particles = stars,
				Logo = logo.transform
			};

			SceneKit.Add<LogoManiaTutorial>(SceneKit.Obj("LogoManiaTutorial"), s =>
			{
				s._FinishTutorialTransition._Scenes = new[] { "LogoManiaMainMenu" };
				s._LogoManiaTutorialSettings._Scenes = new[] { "LogoManiaTutorial" };
			});

			SceneKit.StartScene();
		}
	}
}
