using System;

namespace Assets.LogoMania.Components.Scripts.Ads
{
	/// <summary>
	/// Interstitials and rewarded videos.
	/// </summary>
	public interface IAdSystem
	{
		Action OnSuccessfulVideoAd { set; }
		bool CanShowVideo { get; }
		void ShowInterstitial();
		void ShowRewardedVideo();
		void TryCacheVideo();
	}
}
