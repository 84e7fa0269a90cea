/*
 * Base controller for the roulette unlock view model. It creates and initializes
 * RouletteUnlockGameViewModel instances and reaches the shared view models through keyed
 * injection. EnterGame and DismissGame are empty here, so entering or dismissing has an effect
 * only in an override.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class RouletteUnlockGameControllerBase : Controller
{
	// This method is called by the binding cycle to initialize
	// a RouletteUnlockGameViewModel
	public abstract void InitializeRouletteUnlockGame(RouletteUnlockGameViewModel rouletteUnlockGame);



#region Properties that give access to all View Models

    /// <summary>
    /// None of these is created here, so each holds whatever injection assigned, or null if nothing
    /// was assigned.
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
        return new RouletteUnlockGameViewModel(this, true);
    }

    public virtual RouletteUnlockGameViewModel CreateRouletteUnlockGame()
    {
        // Throws InvalidCastException unless Create returns a RouletteUnlockGameViewModel.
        return (RouletteUnlockGameViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // No base Initialize is called, so the abstract initializer does all the setup.
        InitializeRouletteUnlockGame((RouletteUnlockGameViewModel)viewModel);
    }

#endregion

#region Event Handlers for the different signals

    public virtual void EnterGame(RouletteUnlockGameViewModel rouletteUnlockGame)
    {
    }

    /// <summary>
    /// The base ignores the int argument.
    /// </summary>
    public virtual void DismissGame(RouletteUnlockGameViewModel rouletteUnlockGame, int arg)
    {
    }

#endregion
}
