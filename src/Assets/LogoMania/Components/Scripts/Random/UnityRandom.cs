/*
 * Implements IRandom with Unity's generator and System.Guid.
 */
using System;

namespace Assets.LogoMania.Components.Scripts.Random
{
	public class UnityRandom : IRandom
	{
		/// <summary>
		/// For int arguments, Unity's Range excludes max, so Range(0, 3) yields 0, 1 or 2.
		/// </summary>
		public int Range (int min, int max)
		{
			return UnityEngine.Random.Range(min, max);
		}

		public string Guid ()
		{
			return System.Guid.NewGuid().ToString();
		}
	}
}
