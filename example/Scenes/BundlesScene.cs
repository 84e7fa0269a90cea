// Builder of the LogoManiaBundles scene, the first one: start-up helpers, the loading screen and the
// bundle loader that reads the logo lists and then moves on to the initialization scene.
using Assets.LogoMania.Components.Scripts;
using Assets.LogoMania.Components.Scripts.Bundles;

namespace LogoMania.Example
{
	public static class BundlesScene
	{
		public static void Build()
		{
			var startup = SceneKit.Obj("Startup");
			SceneKit.Add<SetFPS>(startup);
			SceneKit.Add<ScreenNeverSleep>(startup);
			SceneKit.Add<EnableLocalization>(startup, l => l.EditorLocalization = "English");

			var root = SceneKit.Root();
			var loading = SceneKit.Obj("Loading", root);
			var loadingText = SceneKit.Label("LoadingText", loading);
			var logo = SceneKit.Texture("Logo", loading);
			SceneKit.Add<LoadingView>(loading, v =>
			{
				v.LoadingText = loadingText.gameObject;
				v.Logo = logo.gameObject;
			});

			SceneKit.Add<AssetBundleDownloader>(SceneKit.Obj("BundleLoader"));

			SceneKit.Add<Bundle>(SceneKit.Obj("Bundle"), s =>
			{
				s._GoToInitializationTransition._Scenes = new[] { "LogoManiaInitialization" };
				s._BundleSettings._Scenes = new[] { "LogoManiaBundles" };
			});

			SceneKit.StartScene();
		}
	}
}
