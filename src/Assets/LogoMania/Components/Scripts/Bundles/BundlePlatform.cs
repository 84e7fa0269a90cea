namespace Assets.LogoMania.Components.Scripts.Bundles
{
	public static class BundlePlatform
	{
		/// <summary>
		/// The platform folder and file prefix of the logo bundles.
		/// </summary>
		public const string Platform = "Android";
	}
}
