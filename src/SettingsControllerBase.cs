/*
 * Base controller for the settings view model. It creates and initializes SettingsViewModel
 * instances, reaches the shared view models through keyed injection and declares SwitchSound as an
 * empty hook. LogoManiaMainMenuBase builds a SettingsController and initializes it with the
 * Settings view model during setup.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class SettingsControllerBase : Controller
{
	// This method is called by the binding cycle to initialize
	// a SettingsViewModel
	public abstract void InitializeSettings(SettingsViewModel settings);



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

    public override ViewModel CreateEmpty()
    {
        return new SettingsViewModel(this, true);
    }

    public virtual SettingsViewModel CreateSettings()
    {
        // Create must return a SettingsViewModel, or the cast throws InvalidCastException.
        return (SettingsViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // LogoManiaMainMenuBase.Setup calls Initialize on its SettingsController after InjectAll,
        // passing the scene's Settings view model.
        InitializeSettings((SettingsViewModel)viewModel);
    }

#endregion

    /// <summary>
    /// Empty here.
    /// </summary>
    public virtual void SwitchSound(SettingsViewModel settings)
    {
    }
}
