/*
 * Works out the mode from the active scene manager. A missing manager, or one that is not a
 * LogoManiaGame, counts as the main game, so IsChallenge is true only for a LogoManiaGame in
 * another mode.
 */
using Assets.LogoMania.Components.Scripts;

namespace Assets.LogoMania.Components.Scripts
{
	public static class GameModeFinder
	{
		public static bool IsMainGame
		{
			get
			{
				var logomaniaGame = GameManager.ActiveSceneManager as LogoManiaGame;
				return logomaniaGame == null || logomaniaGame.Mode == GameMode.LogoMania;
			}
		}

		public static bool IsChallenge 
		{
			get { return !IsMainGame; }
		}
	}
}
