// Builder of the Game scene (placeholder until its builder is written).
namespace LogoMania.Example
{
	public static class GameScene
	{
		public static void Build()
		{
		}
	}
}
