// Builder of the LogoManiaInitialization scene: the scene manager that starts the services, the view
// that routes to the tutorial or the main menu, the rewarded-video plug-in object and the save
// game debug helpers.
namespace LogoMania.Example
{
	public static class InitializationScene
	{
		public static void Build()
		{
			var root = SceneKit.Root();
			SceneKit.Add<InitializationView>(SceneKit.Obj("Initialization", root));

			SceneKit.Add<SponsorPayPluginMonoBehaviour>(SceneKit.Obj("SponsorPayPlugin"));

			var debug = SceneKit.Obj("SaveDebug");
			SceneKit.Add<SaveGameDebugView>(debug);
			SceneKit.Add<SaveManagerGUI>(debug);

			SceneKit.Add<LogoManiaInitialization>(SceneKit.Obj("LogoManiaInitialization"), s =>
			{
				s._GoTutorialTransition._Scenes = new[] { "LogoManiaTutorial" };
				s._GoMainMenuTransition._Scenes = new[] { "LogoManiaMainMenu" };
				s._LogoManiaInitializationSettings._Scenes = new[] { "LogoManiaInitialization" };
			});

			SceneKit.StartScene();
		}
	}
}
