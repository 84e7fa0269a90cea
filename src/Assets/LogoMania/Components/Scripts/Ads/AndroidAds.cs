/*
 * Implements IAdSystem on Android by combining a native interstitial binding with a SponsorPay
 * rewarded-video plugin. Initialize must run before anything else: it loads the ad config,
 * resolves the save data for the user id, starts the plugin, hooks its two callbacks and caches
 * the first interstitial. CanShowVideo is set by the offer-response callback and cleared when a
 * video starts. Each video result triggers a new offer request, so availability keeps being
 * refreshed.
 */
using System;
using Assets.LogoMania.Components.Scripts.Save;

namespace Assets.LogoMania.Components.Scripts.Ads
{
  public class AndroidAds : IAdSystem
  {
    private const string ConfigUrl = "http://ads.example/Android/config_com.example.logomania.json";
    private const string SponsorPayGameId = "YOUR_SPONSORPAY_APP_ID";
    private const string SponsorPayApiKey = "YOUR_SPONSORPAY_API_KEY";
    private SponsorPayPluginMonoBehaviour _sponsorPayMono;
    private SponsorPay.SponsorPayPlugin _sponsorPay;

    private ISave _save;

    /// <summary>
    /// Invoked only when a rewarded video ends with the CLOSE_FINISHED result; the getter is
    /// private, so callers can only assign the handler.
    /// </summary>
    public Action OnSuccessfulVideoAd { private get; set; }

    public void Initialize()
    {
      GAdsLibBindingAndroid.LoadAdsConfig(ConfigUrl);

      _save = GameManager.Container.Resolve<ISave>();

      _sponsorPayMono = UnityEngine.Object.FindObjectOfType<SponsorPayPluginMonoBehaviour>();
      _sponsorPay = SponsorPayPluginMonoBehaviour.PluginInstance;

      _sponsorPay.Start(SponsorPayGameId, _save.UserId, SponsorPayApiKey);

      _sponsorPay.OnBrandEngageRequestResponseReceived += SponsorPayOnOnBrandEngageRequestResponseReceived;
      _sponsorPay.OnBrandEngageResultReceived += SponsorPayOnOnBrandEngageResultReceived;

      CacheInterstitial();
    }

    void SponsorPayOnOnBrandEngageResultReceived(string message)
    {
      // A new offer request is issued on every result, including unfinished ones, so CanShowVideo
      // is refreshed before the next ShowRewardedVideo.
      _sponsorPay.RequestBrandEngageOffers();

      if (message != "CLOSE_FINISHED")
      {
        return;
      }

      OnSuccessfulVideoAd();
    }

    void SponsorPayOnOnBrandEngageRequestResponseReceived(bool offersAvailable)
    {
      CanShowVideo = offersAvailable;
    }

    private void CacheInterstitial()
    {
      GAdsLibBindingAndroid.CacheInterstitial();
      _sponsorPay.RequestBrandEngageOffers();
    }

    public void ShowInterstitial()
    {
      GAdsLibBindingAndroid.ShowCachedInterstitial();
      // After the cached ad is shown, a replacement is cached right away, and video offers are
      // requested again.
      CacheInterstitial();
    }

    public void ShowUncachedInterstitial()
    {
      GAdsLibBindingAndroid.ShowInterstitial();
    }

    public bool CanShowVideo { get; private set; }
    public void ShowRewardedVideo()
    {
      if (CanShowVideo)
      {
        _sponsorPay.StartBrandEngage();
        CanShowVideo = false;
      }
    }

    public void TryCacheVideo()
    {
      if (!CanShowVideo)
      {
        _sponsorPay.RequestBrandEngageOffers();
      }
    }
  }
}
