/*
 * Base controller for the bundle-system element view model. It builds and initializes
 * BundleSystemElementViewModel instances and reaches every shared view model through keyed
 * injection. A subclass supplies InitializeBundleSystemElement and may override
 * GoToInitialization. The CreateEmpty and Initialize paths each end in the typed view model.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class BundleSystemElementControllerBase : Controller
{
	// This method is called by the binding cycle to initialize
	// a BundleSystemElementViewModel
	public abstract void InitializeBundleSystemElement(BundleSystemElementViewModel bundleSystemElement);



#region Properties that give access to all View Models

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

    /// <summary>
    /// Builds the instance with this controller as its first constructor argument.
    /// </summary>
    public override ViewModel CreateEmpty()
    {
        return new BundleSystemElementViewModel(this, true);
    }

    public virtual BundleSystemElementViewModel CreateBundleSystemElement()
    {
        // The cast holds only if Create returns a BundleSystemElementViewModel; any other type
        // throws InvalidCastException.
        return (BundleSystemElementViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // A view model of any other type throws InvalidCastException here, before the abstract
        // initializer runs.
        InitializeBundleSystemElement((BundleSystemElementViewModel)viewModel);
    }

#endregion

    /// <summary>
    /// Empty here, so calling it does nothing unless a subclass overrides it.
    /// </summary>
    public virtual void GoToInitialization(BundleSystemElementViewModel bundleSystemElement)
    {
    }
}
