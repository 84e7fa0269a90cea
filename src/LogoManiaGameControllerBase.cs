/*
 * Base controller for the core logo game view model. It creates and initializes
 * LogoManiaGameViewModel instances, reaches the shared view models by injection key and declares
 * the game's command handlers. Every handler, from QuitGame to Continue, is empty here, so game
 * behaviour comes only from overrides. ChallengeGameControllerBase and MainGameControllerBase
 * derive from LogoManiaGameController rather than from this class.
 */
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public abstract class LogoManiaGameControllerBase : Controller
{
	// This method is called by the binding cycle to initialize
	// a LogoManiaGameViewModel
	public abstract void InitializeLogoManiaGame(LogoManiaGameViewModel logoManiaGame);



#region Properties that give access to all View Models

    /// <summary>
    /// The same nine keyed view model properties appear in each controller base, so each controller
    /// can read any of them once injected.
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
        return new LogoManiaGameViewModel(this, true);
    }

    public virtual LogoManiaGameViewModel CreateLogoManiaGame()
    {
        // The cast holds only when Create returns a LogoManiaGameViewModel; anything else throws
        // InvalidCastException.
        return (LogoManiaGameViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // Calls no base Initialize, so the abstract initializer is the only setup step here.
        InitializeLogoManiaGame((LogoManiaGameViewModel)viewModel);
    }

#endregion

    virtual public void QuitGame(LogoManiaGameViewModel logoManiaGame)
    {
    }

    virtual public void NextLogo(LogoManiaGameViewModel logoManiaGame)
    {
    }

    virtual public void LoseLife(LogoManiaGameViewModel logoManiaGame)
    {
    }

    /// <summary>
    /// The int argument is passed through untouched, and what it means is left to the override.
    /// </summary>
    virtual public void ChooseAnswer(LogoManiaGameViewModel logoManiaGame, int arg)
    {
    }

    virtual public void StartGame(LogoManiaGameViewModel logoManiaGame)
    {
    }

    virtual public void ChangeLevel(LogoManiaGameViewModel logoManiaGame, int arg)
    {
    }

    virtual public void Continue(LogoManiaGameViewModel logoManiaGame)
    {
    }

}
