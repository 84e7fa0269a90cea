// Stands in for the Flurry analytics SDK called by the game's Flurry class: sessions and events
// are printed instead of sent.
using System;
using System.Collections.Generic;
using System.Linq;

public static class FlurryAgent
{
	public static void StartSession(string apiKey)
	{
		Console.WriteLine("[analytics] session start " + apiKey);
	}

	public static void LogEvent(string eventName, IDictionary<string, string> parameters)
	{
		var text = parameters.Count == 0 ? "" : " " + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value));
		Console.WriteLine("[analytics] event " + eventName + text);
	}
}
