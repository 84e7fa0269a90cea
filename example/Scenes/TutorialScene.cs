// Builder of the Tutorial scene (placeholder until its builder is written).
namespace LogoMania.Example
{
	public static class TutorialScene
	{
		public static void Build()
		{
		}
	}
}
