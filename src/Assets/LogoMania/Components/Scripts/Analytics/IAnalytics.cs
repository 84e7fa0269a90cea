/*
 * Initialize takes an API key; events are logged by name, optionally with string parameters.
 */
using System.Collections.Generic;

namespace Assets.LogoMania.Components.Scripts.Analytics
{
	public interface IAnalytics
	{
		void Initialize(string apiKey);
		void LogEvent(string eventName);
		void LogEvent(string eventName, Dictionary<string, string> parameters);
	}
}
