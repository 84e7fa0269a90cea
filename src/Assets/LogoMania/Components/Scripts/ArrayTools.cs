using Assets.LogoMania.Components.Scripts.Random;

namespace Assets.LogoMania.Components.Scripts
{
	public static class ArrayTools
	{
		/// <summary>
		/// Shuffles the array in place (Fisher-Yates), drawing from the given random source.
		/// </summary>
		public static void Shuffle(IRandom random, int[] array)
		{
			for (int i = array.Length - 1; i > 0; i--)
			{
				int j = random.Range(0, i + 1);
				int swap = array[i];
				array[i] = array[j];
				array[j] = swap;
			}
		}
	}
}
