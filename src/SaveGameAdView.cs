/*
 * Drives interstitial and rewarded-video ads during play. Unless no-ads was bought, an
 * interstitial is shown AdDelay milliseconds after every level that is a multiple of RoundsPerAd.
 * A loop that runs once a second enables the video button only when the current logo's lock time
 * is at least SecondsToShowVideoAd and a video is ready, and asks the ad system to cache a video
 * whenever none is ready. A completed rewarded video calls the game controller's RewardedUnlock.
 */
using System.Collections;
using Assets.LogoMania.Components.Scripts.Ads;
using UnityEngine;

public class SaveGameAdView : SaveGameAdViewViewBase
{
    private SettingsViewModel _settings;
    private IAdSystem _ads;
    private UIButton _button;
    private UILabel[] _label;

    public GameObject VideoButton;
    public Color DisabledColor;

    protected override void PreBind()
    {
        base.PreBind();
        _settings = SceneManager.Container.Resolve<SettingsViewModel>("Settings");
        _ads = SceneManager.Container.Resolve<IAdSystem>();

        _button = VideoButton.GetComponentInChildren<UIButton>();
        _label = VideoButton.GetComponentsInChildren<UILabel>();

        // The button stays disabled until the loop's first check, one second later.
        DisableButton();

        StartCoroutine(UpdateVideoButton());
    }

    void DisableButton()
    {
        _button.disabledColor = DisabledColor;
        _button.isEnabled = false;
        foreach (var label in _label)
        {
            label.color = DisabledColor;
        }
    }

    void EnableButton()
    {
        _button.isEnabled = true;
        foreach (var label in _label)
        {
            label.color = Color.white;
        }
    }

    public override void LevelChanged(int value)
    {
        base.LevelChanged(value);
        var shop = GameManager.ActiveSceneManager.Container.Resolve<ShopViewModel>();
        if (shop.NoAdsBought)
        {
            DebugTools.Log("No se muestran anuncios porque somos premium");
            return;
        }

        // Level 0 would pass the modulo test for any RoundsPerAd, so it is excluded; RoundsPerAd 5
        // shows ads at levels 5, 10, 15 and so on.
        if (value == 0) return;

        if (value % _settings.RoundsPerAd == 0)
        {
            StartCoroutine(ShowAd());
        }
    }

    IEnumerator ShowAd()
    {
        // AdDelay is in milliseconds; a value of 1500 waits 1.5 seconds.
        yield return new WaitForSeconds(_settings.AdDelay/1000f);
        _ads.ShowInterstitial();
    }

    public void ShowVideo()
    {
        if (_ads.CanShowVideo)
        {
            // The handler is assigned on every call, before the video is shown.
            _ads.OnSuccessfulVideoAd = OnSuccessfulVideoAd;
            _ads.ShowRewardedVideo();
        }
    }

    /// <summary>
    /// LogoLevel is treated as 1-based, and levels past the end of LockTimes reuse the last entry:
    /// LockTimes {30, 60, 120} with LogoLevel 5 gives 120. Video is allowed when that value is at
    /// least SecondsToShowVideoAd.
    /// </summary>
    private bool IsLevelEnoughToShowVideo()
    {
        int[] _lockTimes = _settings.LockTimes;
        int index = SaveGame.LogoLevel - 1;
        int lockTime;

        if (index < _lockTimes.Length)
        {
            lockTime = _lockTimes[index];
        }
        else
        {
            lockTime = _lockTimes[_lockTimes.Length - 1];
        }

        DebugTools.Log("Lock Time: {0}", lockTime);

        var secondsToShowVideo = _settings.SecondsToShowVideoAd;
        DebugTools.Log("Seconds to show video: {0}", secondsToShowVideo);

        if (lockTime < secondsToShowVideo)
        {
            return false;
        }

        return true;
    }

    private bool ShouldShowVideo()
    {
        return IsLevelEnoughToShowVideo() && _ads.CanShowVideo;
    }

    private void OnSuccessfulVideoAd()
    {
        var controller = GameManager.Container.Resolve<MainGameController>();
        var main = (MainGameViewModel) GameManager.Container.Resolve<LogoManiaGameViewModel>("LogoManiaGame");
        controller.RewardedUnlock(main);
    }

    private IEnumerator UpdateVideoButton()
    {
        while (true)
        {
            yield return new WaitForSeconds(1);
            // The enable and disable checks each call ShouldShowVideo, so it is evaluated twice
            // per tick.
            if (ShouldShowVideo())
            {
                EnableButton();
            }

            if (!ShouldShowVideo())
            {
                DisableButton();
            }

            if (!_ads.CanShowVideo)
            {
                _ads.TryCacheVideo();
            }
        }
    }
}
