/*
 * Base controller for the startup view model. It creates and initializes InitializationViewModel
 * instances and reaches the shared view models through keyed injection. Its three routing hooks,
 * CheckWhereToGo, GoTutorial and GoMainMenu, do nothing here and take effect only when a subclass
 * overrides them.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class InitializationControllerBase : Controller
{
	// This method is called by the binding cycle to initialize
	// a InitializationViewModel
	public abstract void InitializeInitialization(InitializationViewModel initialization);



#region Properties that give access to all View Models

    /// <summary>
    /// Of these keys, SaveGame, Settings, Shop and MainMenu match the names that
    /// LogoManiaMainMenuBase.Setup registers view models under.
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
        return new InitializationViewModel(this, true);
    }

    public virtual InitializationViewModel CreateInitialization()
    {
        // Relies on Create returning an InitializationViewModel; otherwise the cast throws
        // InvalidCastException.
        return (InitializationViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeInitialization((InitializationViewModel)viewModel);
    }

#endregion

    /// <summary>
    /// A no-op in the base, like the two Go hooks after it.
    /// </summary>
    public virtual void CheckWhereToGo(InitializationViewModel initialization)
    {
    }

    public virtual void GoTutorial(InitializationViewModel initialization)
    {
    }

    public virtual void GoMainMenu(InitializationViewModel initialization)
    {
    }
}
