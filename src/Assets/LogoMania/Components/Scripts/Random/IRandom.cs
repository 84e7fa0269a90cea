namespace Assets.LogoMania.Components.Scripts.Random
{
	public interface IRandom
	{
		/// <summary>
		/// A number from min to max - 1.
		/// </summary>
		int Range(int min, int max);

		string Guid();
	}
}
