/*
 * Base view model for game settings, most of which SettingsOnlineLoadView fills from the online
 * configuration. Bind creates a SoundEnabled flag and twenty-seven int properties. These cover
 * hearts, bombs and price for six packs, the like and rate rewards, and the DisableOverVersion
 * threshold. The rest are RoundsPerAd and AdDelay, three special-item prices, and
 * SecondsToShowVideoAd. One SwitchSound command is declared.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class SettingsViewModelBase : ViewModel
{
    /// <summary>
    /// Of the properties created in Bind, SoundEnabled is the only one that MoveConfig in
    /// SettingsOnlineLoadView does not assign.
    /// </summary>
    public P<bool> _SoundEnabledProperty;
    public P<int> _Pack0HeartsProperty;
    public P<int> _Pack0BombsProperty;
    public P<int> _Pack1HeartsProperty;
    public P<int> _Pack1BombsProperty;
    public P<int> _Pack2HeartsProperty;
    public P<int> _Pack2BombsProperty;
    public P<int> _Pack3HeartsProperty;
    public P<int> _Pack3BombsProperty;
    public P<int> _Pack4HeartsProperty;
    public P<int> _Pack4BombsProperty;
    public P<int> _Pack5HeartsProperty;
    public P<int> _Pack5BombsProperty;
    /// <summary>
    /// ShopPanelView adds these amounts to the saved lives when the player likes or rates.
    /// </summary>
    public P<int> _LikeHeartsProperty;
    public P<int> _RateHeartsProperty;
    /// <summary>
    /// SettingsShopView compares this value with its own Version to decide whether the like and
    /// rate entries appear.
    /// </summary>
    public P<int> _DisableOverVersionProperty;
    public P<int> _RoundsPerAdProperty;
    public P<int> _AdDelayProperty;
    /// <summary>
    /// Pack prices are held here, while ShopPanelView shows price labels taken from the store.
    /// </summary>
    public P<int> _Pack0PriceProperty;
    public P<int> _Pack1PriceProperty;
    public P<int> _Pack2PriceProperty;
    public P<int> _Pack3PriceProperty;
    public P<int> _Pack4PriceProperty;
    public P<int> _Pack5PriceProperty;
    public P<int> _QuickRespawnPriceProperty;
    public P<int> _RewardX2PriceProperty;
    public P<int> _RemoveAdsPriceProperty;
    public P<int> _SecondsToShowVideoAdProperty;
        
    protected CommandWithSender<SettingsViewModel> _SwitchSound;

    public SettingsViewModelBase(SettingsControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public SettingsViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
        // Bind runs base.Bind first, and each field stays unset until this method runs.
        _SoundEnabledProperty = new P<bool>(this, "SoundEnabled");
        _Pack0HeartsProperty = new P<int>(this, "Pack0Hearts");
        _Pack0BombsProperty = new P<int>(this, "Pack0Bombs");
        _Pack1HeartsProperty = new P<int>(this, "Pack1Hearts");
        _Pack1BombsProperty = new P<int>(this, "Pack1Bombs");
        _Pack2HeartsProperty = new P<int>(this, "Pack2Hearts");
        _Pack2BombsProperty = new P<int>(this, "Pack2Bombs");
        _Pack3HeartsProperty = new P<int>(this, "Pack3Hearts");
        _Pack3BombsProperty = new P<int>(this, "Pack3Bombs");
        _Pack4HeartsProperty = new P<int>(this, "Pack4Hearts");
        _Pack4BombsProperty = new P<int>(this, "Pack4Bombs");
        _Pack5HeartsProperty = new P<int>(this, "Pack5Hearts");
        _Pack5BombsProperty = new P<int>(this, "Pack5Bombs");
        _LikeHeartsProperty = new P<int>(this, "LikeHearts");
        _RateHeartsProperty = new P<int>(this, "RateHearts");
        _DisableOverVersionProperty = new P<int>(this, "DisableOverVersion");
        _RoundsPerAdProperty = new P<int>(this, "RoundsPerAd");
        _AdDelayProperty = new P<int>(this, "AdDelay");
        _Pack0PriceProperty = new P<int>(this, "Pack0Price");
        _Pack1PriceProperty = new P<int>(this, "Pack1Price");
        _Pack2PriceProperty = new P<int>(this, "Pack2Price");
        _Pack3PriceProperty = new P<int>(this, "Pack3Price");
        _Pack4PriceProperty = new P<int>(this, "Pack4Price");
        _Pack5PriceProperty = new P<int>(this, "Pack5Price");
        _QuickRespawnPriceProperty = new P<int>(this, "QuickRespawnPrice");
        _RewardX2PriceProperty = new P<int>(this, "RewardX2Price");
        _RemoveAdsPriceProperty = new P<int>(this, "RemoveAdsPrice");
        _SecondsToShowVideoAdProperty = new P<int>(this, "SecondsToShowVideoAd");
    }
}
