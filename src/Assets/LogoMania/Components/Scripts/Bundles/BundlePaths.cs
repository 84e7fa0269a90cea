using UnityEngine;

namespace Assets.LogoMania.Components.Scripts.Bundles
{
	/// <summary>
	/// Where a named bundle is found: on the content host, or among the bundles shipped with the game.
	/// </summary>
	public static class BundlePaths
	{
		private const string OnlineRoot = "http://content.example/logomania/bundles/";

		public static string GetOnlinePath(string name)
		{
			return OnlineRoot + BundlePlatform.Platform + "/" + name + ".unity3d";
		}

		public static string GetStreamingPath(string name)
		{
			return Application.streamingAssetsPath + "/" + BundlePlatform.Platform + "/" + name + ".unity3d";
		}
	}
}
