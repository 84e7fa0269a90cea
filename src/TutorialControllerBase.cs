/*
 * Base controller for the tutorial view model. It creates and initializes TutorialViewModel
 * instances, reaches the shared view models through keyed injection, and holds the save-game
 * controller. The three step hooks, FinishFirstStep, FinishSecondStep and FinishTutorial, are
 * empty here, and nothing in this class enforces an order between them.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class TutorialControllerBase : Controller
{
	// This method is called by the binding cycle to initialize
	// a TutorialViewModel
	public abstract void InitializeTutorial(TutorialViewModel tutorial);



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
    /// Injected with no key, and paired with the TutorialController property on
    /// SaveGameControllerBase.
    /// </summary>
    [Inject]
    public SaveGameController SaveGameController { get; set; }



#endregion



#region Factory methods for the different ViewModel object types

    public override ViewModel CreateEmpty()
    {
        return new TutorialViewModel(this, true);
    }

    public virtual TutorialViewModel CreateTutorial()
    {
        // The cast assumes Create yields a TutorialViewModel.
        return (TutorialViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // A view model of any other type throws InvalidCastException before InitializeTutorial
        // runs.
        InitializeTutorial((TutorialViewModel)viewModel);
    }

#endregion

    public virtual void FinishFirstStep(TutorialViewModel tutorial)
    {
    }

    public virtual void FinishSecondStep(TutorialViewModel tutorial)
    {
    }

    public virtual void FinishTutorial(TutorialViewModel tutorial)
    {
    }
}
