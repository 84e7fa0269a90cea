// Builder of the Bundles scene (placeholder until its builder is written).
namespace LogoMania.Example
{
	public static class BundlesScene
	{
		public static void Build()
		{
		}
	}
}
