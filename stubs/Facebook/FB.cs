// Stand-in for the Facebook SDK for Unity: Init calls back at once, nobody is logged in on this
// device, Login calls back with a result, and Feed prints the post it was given.
using System;
using System.Linq;

namespace Facebook
{
	// The game names this namespace in a `using` line; a namespace reaches other assemblies only
	// through a type.
	internal static class Marker
	{
	}
}

public class FBResult
{
}

public static class FB
{
	public static bool IsLoggedIn
	{
		get { return false; }
	}

	public static void Init(Action onInitComplete)
	{
		Console.WriteLine("[facebook] init");
		onInitComplete();
	}

	public static void Login(string scope, Action<FBResult> callback)
	{
		Console.WriteLine("[facebook] login" + (string.IsNullOrEmpty(scope) ? "" : " " + scope) + ": not logged in");
		if (callback != null) callback(new FBResult());
	}

	public static void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription,
		string picture, string mediaSource, string actionName, string actionLink)
	{
		var fields = new[]
		{
			Tuple.Create("to", toId), Tuple.Create("link", link), Tuple.Create("name", linkName),
			Tuple.Create("caption", linkCaption), Tuple.Create("description", linkDescription),
			Tuple.Create("picture", picture), Tuple.Create("source", mediaSource),
			Tuple.Create("action", actionName), Tuple.Create("actionLink", actionLink)
		};
		Console.WriteLine("[facebook] feed" + string.Concat(fields
			.Where(f => !string.IsNullOrEmpty(f.Item2))
			.Select(f => " " + f.Item1 + "=\"" + f.Item2.Replace("\r", "").Replace('\n', ' ') + "\"")));
	}
}
