// Test helper: one run of the game on a fresh data folder, its printed lines captured, and a clock
// that tests move by hand.
using System;
using System.IO;
using DateTimeUtility;
using LogoMania.Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LogoMania.Tests
{
	public sealed class TestClock : IDateTime
	{
		public DateTime Now { get; set; } = new DateTime(2026, 1, 1, 12, 0, 0);
	}

	public sealed class GameRun : IDisposable
	{
		readonly TextWriter _console = Console.Out;
		readonly StringWriter _output = new StringWriter();
		readonly Host _host;
		int _read;

		public GameRun(string dataPath = null)
		{
			DataPath = dataPath ?? Path.Combine(Path.GetTempPath(), "logomania-test-" + Guid.NewGuid().ToString("N"));
			Console.SetOut(_output);
			_host = new Host(_output);
			Engine.DataPath = DataPath;
			Engine.Reset();
		}

		public string DataPath { get; private set; }

		/// <summary>Saves a value before the game starts, as an earlier run would have.</summary>
		public GameRun With(string key, int value)
		{
			PlayerPrefs.SetInt(key, value);
			return this;
		}

		/// <summary>Starts the game: the bundles scene and what follows it.</summary>
		public GameRun Start()
		{
			_host.Start(DataPath);
			return this;
		}

		/// <summary>Ends this run and starts the game again on the same data folder.</summary>
		public GameRun Restart()
		{
			Engine.Reset();
			return Start();
		}

		/// <summary>Runs frames paced to the clock until the scene is loaded, then lets it settle; fails after twenty seconds.</summary>
		public GameRun Until(string scene)
		{
			for (int i = 0; i < 600 && Engine.CurrentScene != scene; i++) Host.Wait(Engine.Step);
			Assert.Equal(scene, Engine.CurrentScene);
			Engine.Run(Host.SettleSeconds);
			return this;
		}

		/// <summary>Lets game time pass without pacing it to the clock.</summary>
		public string Run(float seconds)
		{
			Engine.Run(seconds);
			return Printed();
		}

		public string Look()
		{
			return Host.Look();
		}

		/// <summary>Runs the example's commands and returns what they printed.</summary>
		public string Do(params string[] commands)
		{
			foreach (var command in commands) _host.Execute(command);
			return Printed();
		}

		/// <summary>What was printed since the last call.</summary>
		public string Printed()
		{
			var all = _output.ToString();
			var text = all.Substring(_read);
			_read = all.Length;
			return text;
		}

		public void Dispose()
		{
			Console.SetOut(_console);
			Engine.Reset();
			if (Directory.Exists(DataPath)) Directory.Delete(DataPath, true);
		}
	}
}
