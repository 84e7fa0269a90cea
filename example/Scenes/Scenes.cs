// The scenes of the game, by the names the game loads them with. Each builder makes what the Unity
// scene held; none holds game logic or game data.
using UnityEngine;

namespace LogoMania.Example
{
	public static class Scenes
	{
		public static void Register()
		{
			Engine.RegisterScene("LogoManiaBundles", BundlesScene.Build);
			Engine.RegisterScene("LogoManiaInitialization", InitializationScene.Build);
			Engine.RegisterScene("LogoManiaTutorial", TutorialScene.Build);
			Engine.RegisterScene("LogoManiaMainMenu", MainMenuScene.Build);
			Engine.RegisterScene("LogoManiaGame", GameScene.Build);
		}
	}
}
