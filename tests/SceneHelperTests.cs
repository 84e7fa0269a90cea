// Job 15: the scene helpers do what their code says when their scene loads or their event comes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace LogoMania.Tests
{
	public class SceneHelperTests : IDisposable
	{
		readonly GameRun _run = new GameRun();

		public void Dispose()
		{
			_run.Dispose();
			Application.systemLanguage = SystemLanguage.English;
			Screen.width = 720;
		}

		[Fact]
		public void StartUpTutorialAndMenuHelpersDoTheirWork()
		{
			Application.targetFrameRate = -1;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			Application.systemLanguage = SystemLanguage.Spanish;
			Screen.width = 960;
			var gui = new List<string>();
			Action<string> loaded = scene =>
			{
				if (scene == "LogoManiaTutorial") gui.AddRange(GUILayout.Labels);
			};
			Engine.SceneLoaded += loaded;
			try
			{
				_run.Start().Until("LogoManiaTutorial");
			}
			finally
			{
				Engine.SceneLoaded -= loaded;
			}
			Assert.Equal(60, Application.targetFrameRate);
			Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
			Assert.Equal(new[] { "Level: ", "Lives: " }, gui);
			var tutorial = _run.Printed();
			Assert.Contains("[audio] sound on", tutorial);
			Assert.Contains("[audio] music menu", tutorial);

			_run.Do("click RightLogo");
			Assert.Null(GameObject.Find("WrongLogo2"));
			Assert.Contains("[dialog] ¿Estás seguro?", _run.Do("key escape"));
			_run.Do("choose Cancelar", "click Continue", "click Finish");

			_run.Until("LogoManiaMainMenu");
			// A 3:4 screen under a 9:16 root grows the logo by the difference of the ratios.
			Assert.Equal(1.1875f, GameObject.Find("Logo").transform.localScale.x, 3);
			// The row sits below the play button; its buttons keep their own height in it.
			Assert.Equal(new[] { new Vector3(-220, 0, 0), Vector3.zero, new Vector3(220, 0, 0) }, new[] { "ShopButton", "SettingsButton", "ChallengesButton" }
				.Select(name => GameObject.Find(name).transform.localPosition));
		}
	}
}
