/*
 * Pairs the main menu view model base with its abstract controller. The view model exposes a
 * MenuState Status property and seven sender-typed commands. The controller receives nine view
 * models through Inject attributes keyed by name, and declares one empty virtual handler for each
 * command. Creation goes through CreateEmpty, which builds a MainMenuViewModel tied to this
 * controller. Initialize casts the view model it receives and hands it to the abstract
 * InitializeMainMenu.
 */
using UnityEngine;
using UniExtensions;

[DiagramInfo("LogoManiaProjectRepository")]
public class MainMenuViewModelBase : ViewModel
{
    public P<MenuState> _StatusProperty;

    protected CommandWithSender<MainMenuViewModel> _Main;
    protected CommandWithSender<MainMenuViewModel> _Play;
    protected CommandWithSender<MainMenuViewModel> _ShopMenu;
    protected CommandWithSender<MainMenuViewModel> _SettingsMenu;
    protected CommandWithSender<MainMenuViewModel> _ChallengesMenu;
    protected CommandWithSender<MainMenuViewModel> _PlayChallenge1;
    protected CommandWithSender<MainMenuViewModel> _OpenChallenge01;

    public MainMenuViewModelBase(MainMenuControllerBase controller, bool initialize = true) : base(controller, initialize)
    {
    }

    public MainMenuViewModelBase()
    {
    }

    public override void Bind()
    {
        base.Bind();
        _StatusProperty = new P<MenuState>(this, "Status");
    }
}

public abstract class MainMenuControllerBase : Controller
{
    protected MainMenuControllerBase()
    {
    }

    #region Dependency properties
    /// <summary>
    /// Each dependency is tagged with a string key. "SaveGame" and "Settings" are the same keys
    /// that ShopPanelView passes to GameManager.Container.Resolve.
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

    #region Instance methods
    public override ViewModel CreateEmpty()
    {
        // The true argument is the view model constructor's initialize flag.
        return new MainMenuViewModel(this, true);
    }

    public virtual MainMenuViewModel CreateMainMenu()
    {
        // Create is inherited, and the cast throws InvalidCastException if it returns any
        // ViewModel other than a MainMenuViewModel.
        return (MainMenuViewModel)Create();
    }

    public override void Initialize(ViewModel viewModel)
    {
        // The same cast rule applies: a view model of another type throws before
        // InitializeMainMenu runs.
        InitializeMainMenu((MainMenuViewModel)viewModel);
    }

    public abstract void InitializeMainMenu(MainMenuViewModel mainMenu);
        
    /// <summary>
    /// Empty defaults, so a subclass overrides only the menu actions it handles.
    /// </summary>
    public virtual void Main(MainMenuViewModel mainMenu) { }
    public virtual void Play(MainMenuViewModel mainMenu) { }
    public virtual void ShopMenu(MainMenuViewModel mainMenu) { }
    public virtual void SettingsMenu(MainMenuViewModel mainMenu) { }
    public virtual void ChallengesMenu(MainMenuViewModel mainMenu) { }
    public virtual void PlayChallenge1(MainMenuViewModel mainMenu) { }
    public virtual void OpenChallenge01(MainMenuViewModel mainMenu) { }
    #endregion
}
