// Builder of the Initialization scene (placeholder until its builder is written).
namespace LogoMania.Example
{
	public static class InitializationScene
	{
		public static void Build()
		{
		}
	}
}
