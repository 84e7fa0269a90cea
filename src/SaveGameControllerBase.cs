/*
 * Base controller for the save-game view model. It creates and initializes SaveGameViewModel
 * instances, reads the shared view models by key, and also takes the tutorial controller by
 * injection. Reset is an empty hook for subclasses.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class SaveGameControllerBase : Controller
{
	// This method is called by the binding cycle to initialize
	// a SaveGameViewModel
	public abstract void InitializeSaveGame(SaveGameViewModel saveGame);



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

    /// <summary>
    /// Injected without a key, unlike the view models above. TutorialControllerBase takes
    /// SaveGameController the same way, so each of the two controllers can reach the other.
    /// </summary>
    [Inject]
    public TutorialController TutorialController { get; set; }



#endregion



#region Factory methods for the different ViewModel object types

    public override ViewModel CreateEmpty()
    {
        return new SaveGameViewModel(this, true);
    }

    public virtual SaveGameViewModel CreateSaveGame()
    {
        // The cast holds only when Create yields a SaveGameViewModel.
        return (SaveGameViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        InitializeSaveGame((SaveGameViewModel)viewModel);
    }

#endregion

    /// <summary>
    /// Does nothing unless overridden.
    /// </summary>
    public virtual void Reset(SaveGameViewModel saveGame)
    {
    }
}
