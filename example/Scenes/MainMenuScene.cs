// Builder of the MainMenu scene (placeholder until its builder is written).
namespace LogoMania.Example
{
	public static class MainMenuScene
	{
		public static void Build()
		{
		}
	}
}
