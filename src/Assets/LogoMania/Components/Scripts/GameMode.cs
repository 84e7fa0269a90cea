/*
 * Names the two modes the game can be played in: LogoMania and Challenge1.
 */
namespace Assets.LogoMania.Components.Scripts
{
	public enum GameMode
	{
		LogoMania,
		Challenge1
	}
}
