/*
 * Base controller for the shop view model. It creates and initializes ShopViewModel instances,
 * reaches the shared view models through keyed injection, and declares one empty hook per purchase
 * action plus RestorePurchases. None of the purchase hooks does anything here, so each purchase
 * takes effect only where a subclass overrides it.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class ShopControllerBase : Controller
{
	// This method is called by the binding cycle to initialize
	// a ShopViewModel
	public abstract void InitializeShop(ShopViewModel shop);



#region Properties that give access to all View Models

    /// <summary>
    /// Keyed like the other controller bases; the Shop key also names the view model that
    /// LogoManiaMainMenuBase registers.
    /// </summary>
    [Inject("SaveGame")]
    public SaveGameViewModel SaveGame { get; set; }
    [Inject("Settings")]
    public SettingsViewModel Settings { get; set; }
    [Inject("Shop")]
    public ShopViewModel Shop { get; set; }
    [Inject("MainMenu")]
    public MainMenuViewModel MainMenu { get; set; }
    [Inject("LogoManiaGame")]
    public LogoManiaGameViewModel LogoManiaGame { get; set; }
    [Inject("RouletteUnlockGame")]
    public RouletteUnlockGameViewModel RouletteUnlockGame { get; set; }
    [Inject("Tutorial")]
    public TutorialViewModel Tutorial { get; set; }
    [Inject("Initialization")]
    public InitializationViewModel Initialization { get; set; }
    [Inject("BundleSystemElement")]
    public BundleSystemElementViewModel BundleSystemElement { get; set; }

#endregion



#region Factory methods for the different ViewModel object types

    public override ViewModel CreateEmpty()
    {
        return new ShopViewModel(this, true);
    }

    public virtual ShopViewModel CreateShop()
    {
        // Throws InvalidCastException if Create returns anything but a ShopViewModel.
        return (ShopViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // No base Initialize is called before the abstract initializer.
        InitializeShop((ShopViewModel)viewModel);
    }

#endregion

    public virtual void BuyNoAds(ShopViewModel shop)
    {
    }
    public virtual void BuyQuickRespawn(ShopViewModel shop)
    {
    }
    public virtual void BuyRewardX2(ShopViewModel shop)
    {
    }

    /// <summary>
    /// The numbered pack hooks differ only by name, and each takes the same shop view model.
    /// </summary>
    public virtual void BuyPack0(ShopViewModel shop)
    {
    }
    public virtual void BuyPack1(ShopViewModel shop)
    {
    }
    public virtual void BuyPack2(ShopViewModel shop)
    {
    }
    public virtual void BuyPack3(ShopViewModel shop)
    {
    }

    public virtual void BuyPack4(ShopViewModel shop)
    {
    }
    public virtual void BuyPack5(ShopViewModel shop)
    {
    }

    public virtual void RestorePurchases(ShopViewModel shop)
    {
    }
}
