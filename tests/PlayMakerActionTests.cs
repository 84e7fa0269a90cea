// Job 14: the game's PlayMaker actions do their work when their state machine enters the state.
using System;
using System.Linq;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;
using LogoMania.Example;
using UnityEngine;
using Xunit;

namespace LogoMania.Tests
{
	/// <summary>
	/// Builds a scene by hand with one panel, its dots and a spawnable effect, and a PlayMaker
	/// state machine chaining Idle, Place, Enter, Pop and Exit. Sending Go runs Place's actions on
	/// entry; its FINISHED event leads into the GoKit tweens, whose finish events move the machine
	/// on. Engine.Run advances game time so each tween's result can be checked in turn.
	/// </summary>
	public class PlayMakerActionTests : IDisposable
	{
		readonly GameRun _run = new GameRun();

		public void Dispose()
		{
			_run.Dispose();
		}

		[Fact]
		public void PanelActionsPlaceTweenSpawnAndCheckpointInTheirStates()
		{
			GameObject panel = null, dots = null, effect = null;
			PlayMakerFSM fsm = null;
			// Place's action writes the exit position here, and Exit later reads it as its target.
			var exit = new FsmVector3();
			Engine.RegisterScene("Actions", () =>
			{
				var root = SceneKit.Root();
				panel = SceneKit.Panel("Panel", root);
				dots = SceneKit.Obj("Dots", panel);
				SceneKit.Obj("Dot1", dots);
				SceneKit.Obj("Dot2", dots);
				effect = SceneKit.Obj("Explosion", null, false);
				fsm = SceneKit.Add<PlayMakerFSM>(panel);
				fsm.AddState("Idle");
				fsm.AddState("Place",
					new RepositionPanel { Position = PanelPositions.LEFT },
					new CalculateExitPosition { Position = PanelPositions.RIGHT, PositionVariable = exit },
					new PassCheckpoint { CheckPointName = "panel placed" },
					new CFXPlay { FX = effect, Parent = panel });
				fsm.AddState("Enter", new GoKitPositionTo { Position = Vector3.zero, Time = 0.3f, FinishEvent = new FsmEvent("Entered") });
				fsm.AddState("Pop", new GoKitScaleSequenceTo
				{
					TweenGameObjectParent = new FsmOwnerDefault(dots), Scale = new Vector3(2, 2, 2), Time = 0.2f, DelayBetweenTweens = 1f,
					FinishEvent = new FsmEvent("Popped")
				});
				fsm.AddState("Exit", new GoKitPositionTo { Position = exit, Time = 0.3f });
				fsm.AddTransition("Idle", "Go", "Place");
				fsm.AddTransition("Place", "FINISHED", "Enter");
				fsm.AddTransition("Enter", "Entered", "Pop");
				fsm.AddTransition("Pop", "Popped", "Exit");
			});
			Engine.LoadScene("Actions");
			// One frame runs before the event, so the scene's objects are live when Go is sent.
			Engine.Frame();

			// Place's actions run as soon as the state is entered, so their results are checked
			// without running any frames.
			fsm.SendEvent("Go");
			// A 720x1280 screen and a 680x1000 panel: just off the left edge, and the exit off the right.
			Assert.Equal(new Vector3(-700, 0, 0), panel.transform.localPosition);
			Assert.Equal(new Vector3(700, 0, 0), exit.Value);
			Assert.Contains("[testflight] checkpoint panel placed", _run.Printed());
			var spawned = GameObject.Find("Explosion(Clone)");
			Assert.NotNull(spawned);
			Assert.Equal(panel.transform.position, spawned.transform.position);

			// Half a second covers Enter's 0.3 s tween, so the panel has reached the centre.
			Engine.Run(0.5f);
			Assert.Equal(Vector3.zero, panel.transform.localPosition);
			// After another 0.3 s, Pop's first dot has reached scale 2 and the second is still
			// inside the 1 s delay.
			Engine.Run(0.3f);
			Assert.Equal("Pop", fsm.ActiveStateName);
			Assert.Equal(new Vector3(2, 2, 2), dots.transform.GetChild(0).localScale);
			Assert.Equal(Vector3.one, dots.transform.GetChild(1).localScale);

			// After 1.5 s more, the second dot has scaled, Popped has moved the machine to Exit,
			// and the 0.3 s tween has reached the stored exit.
			Engine.Run(1.5f);
			Assert.Equal(new Vector3(2, 2, 2), dots.transform.GetChild(1).localScale);
			Assert.Equal(new Vector3(700, 0, 0), panel.transform.localPosition);
		}
	}
}
