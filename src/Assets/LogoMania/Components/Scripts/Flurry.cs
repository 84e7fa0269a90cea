using System.Collections.Generic;
using Assets.LogoMania.Components.Scripts.Analytics;

namespace Assets.LogoMania.Components.Scripts
{
	/// <summary>
	/// Analytics through the Flurry SDK: Initialize starts the session, events are passed on.
	/// </summary>
	public class Flurry : IAnalytics
	{
		public void Initialize(string apiKey)
		{
			FlurryAgent.StartSession(apiKey);
		}

		public void LogEvent(string eventName)
		{
			FlurryAgent.LogEvent(eventName, new Dictionary<string, string>());
		}

		public void LogEvent(string eventName, Dictionary<string, string> parameters)
		{
			FlurryAgent.LogEvent(eventName, parameters);
		}
	}
}
