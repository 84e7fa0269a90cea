/*
 * Serializable defaults for the store packs and prices, the ad pacing, the roulette probabilities
 * and the lock times.
 */
using System;

namespace Assets.LogoMania.Components.Scripts
{
	[Serializable]
	public class ConfigModel
	{
		public int Pack0Hearts = 10;
		public int Pack0Bombs;
		public int Pack0Price = 99;
		
		public int Pack1Hearts = 30;
		public int Pack1Bombs = 10;
		public int Pack1Price = 199;
		
		public int Pack2Hearts = 60;
		public int Pack2Bombs = 40;
		public int Pack2Price = 399;
		
		public int Pack3Hearts = 100;
		public int Pack3Bombs = 60;
		public int Pack3Price = 999;
		
		public int Pack4Hearts = 300;
		public int Pack4Bombs = 150;
		public int Pack4Price = 1999;		
		
		public int Pack5Hearts = 1000;
		public int Pack5Bombs = 500;
		public int Pack5Price = 4999;
		
		public int RewardX2Price = 399;
		public int QuickRespawnPrice = 399;
		public int RemoveAdsPrice = 199;

		public int LikeHearts = 5;
		public int RateHearts = 5;
		
		public int RoundsPerAd = 3;
		
		public int AdDelay = 1500;
		
		public int DisableOverVersion;
		
		public float[] RouletteProbabilities;
		
		public int[] LockTimes;

		public int SecondsToShowVideoAd = 900;

		public ConfigModel ()
		{
			// Twelve roulette weights that sum to 0.998; entry 7 has zero weight.
			RouletteProbabilities = new[]{ 0.066f, 0.1f, 0.1f, 0.1f, 0.066f, 0.1f, 0.1f, 0f, 0.066f, 0.1f, 0.1f, 0.1f };
			LockTimes = new[] { 5, 10, 15, 30 , 60 , 120, 240, 900 };
		}
	}
}
