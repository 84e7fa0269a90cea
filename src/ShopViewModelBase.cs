/*
 * Base view model for the shop. Bind creates five boolean flags: three for the special purchases
 * and two for the like and rate rewards. Ten parameterless sender-typed commands cover buying each
 * pack and special item and restoring purchases.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class ShopViewModelBase : ViewModel
{
    public P<bool> _Rewardx2BoughtProperty;
    public P<bool> _QuickRespawnBoughtProperty;
    public P<bool> _NoAdsBoughtProperty;
    /// <summary>
    /// ShopPanelView sets Liked and Rated from PlayerPrefs, and again when the player likes or
    /// rates.
    /// </summary>
    public P<bool> _LikedProperty;
    public P<bool> _RatedProperty;

    protected CommandWithSender<ShopViewModel> _BuyNoAds;
    protected CommandWithSender<ShopViewModel> _BuyQuickRespawn;
    protected CommandWithSender<ShopViewModel> _BuyRewardX2;
    protected CommandWithSender<ShopViewModel> _BuyPack0;
    protected CommandWithSender<ShopViewModel> _BuyPack1;
    protected CommandWithSender<ShopViewModel> _BuyPack2;
    protected CommandWithSender<ShopViewModel> _BuyPack3;
    protected CommandWithSender<ShopViewModel> _BuyPack4;
    protected CommandWithSender<ShopViewModel> _BuyPack5;
    protected CommandWithSender<ShopViewModel> _RestorePurchases;

    public ShopViewModelBase(ShopControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public ShopViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
        // ShopPanelView and ShopRewardX2View react to changes of the bought flags created here.
        _Rewardx2BoughtProperty = new P<bool>(this, "Rewardx2Bought");
        _QuickRespawnBoughtProperty = new P<bool>(this, "QuickRespawnBought");
        _NoAdsBoughtProperty = new P<bool>(this, "NoAdsBought");
        _LikedProperty = new P<bool>(this, "Liked");
        _RatedProperty = new P<bool>(this, "Rated");
    }
}
