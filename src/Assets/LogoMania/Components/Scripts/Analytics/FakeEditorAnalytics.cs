using System;
using System.Collections.Generic;
using System.Linq;

namespace Assets.LogoMania.Components.Scripts.Analytics
{
	/// <summary>
	/// Analytics for the editor: nothing is sent, each call is only printed.
	/// </summary>
	public class FakeEditorAnalytics : IAnalytics
	{
		public void Initialize(string apiKey)
		{
			Console.WriteLine("[analytics] editor session start");
		}

		public void LogEvent(string eventName)
		{
			Console.WriteLine("[analytics] editor event " + eventName);
		}

		public void LogEvent(string eventName, Dictionary<string, string> parameters)
		{
			Console.WriteLine("[analytics] editor event " + eventName + " "
				+ string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
		}
	}
}
