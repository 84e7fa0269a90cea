/*
 * Scene manager for the main menu. It lazily builds the MainMenu, Shop, Settings and SaveGame view
 * models with their controllers, registers them in the container under fixed keys, and wires the
 * menu's Play and PlayChallenge1 streams to scene transitions. Setup registers, injects and
 * initializes the controllers, and Initialize then subscribes to the MainMenu view model. Both
 * transitions load a LogoManiaGame scene manager and give it the settings object for that route
 * before the matching completion hook runs.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;
using UnityEngine.UI;
using UniRx;
public class LogoManiaMainMenuBase : SceneManager
{
    #region Methods and Properties for MainMenu

    private MainMenuViewModel _MainMenu;
    [Inject("MainMenu")]
    virtual public MainMenuViewModel MainMenu
    {
        get
        {
            if (_MainMenu == null)
            {
                // Reading MainMenuController here creates the controller first if needed, so the
                // view model is built through a controller even when none was set.
                _MainMenu = CreateInstanceViewModel<MainMenuViewModel>(MainMenuController, "MainMenu");
            }

            return _MainMenu;
        }
        set
        {
            // Setting null clears the cache, and the next read builds a fresh view model.
            _MainMenu = value;
        }
    }

    private MainMenuController _MainMenuController;
    [Inject]
    virtual public MainMenuController MainMenuController
    {
        get
        {
            if (_MainMenuController == null)
            {
                // A controller made here gets this scene's Container, the same container the view
                // models are registered in.
                _MainMenuController = new MainMenuController();
                _MainMenuController.Container = Container;
            }

            return _MainMenuController;
        }
        set
        {
            _MainMenuController = value;
        }
    }

    #endregion


    #region Methods and Properties for Shop

    private ShopViewModel _Shop;
    [Inject("Shop")]
    virtual public ShopViewModel Shop
    {
        get
        {
            if (_Shop == null)
            {
                _Shop = CreateInstanceViewModel<ShopViewModel>(ShopController, "Shop");
            }

            return _Shop;
        }
        set
        {
            _Shop = value;
        }
    }

    private ShopController _ShopController;
    [Inject]
    virtual public ShopController ShopController
    {
        get
        {
            if (_ShopController == null)
            {
                _ShopController = new ShopController();
                _ShopController.Container = Container;
            }

            return _ShopController;
        }
        set
        {
            _ShopController = value;
        }
    }

    #endregion


    #region Methods and Properties for Settings

    private SettingsViewModel _Settings;
    [Inject("Settings")]
    virtual public SettingsViewModel Settings
    {
        get
        {
            if (_Settings == null)
            {
                _Settings = CreateInstanceViewModel<SettingsViewModel>(SettingsController, "Settings");
            }

            return _Settings;
        }
        set
        {
            _Settings = value;
        }
    }

    private SettingsController _SettingsController;
    [Inject]
    virtual public SettingsController SettingsController
    {
        get
        {
            if (_SettingsController == null)
            {
                _SettingsController = new SettingsController();
                _SettingsController.Container = Container;
            }

            return _SettingsController;
        }
        set
        {
            _SettingsController = value;
        }
    }

    #endregion


    #region Methods and Properties for SaveGame

    private SaveGameViewModel _SaveGame;
    [Inject("SaveGame")]
    virtual public SaveGameViewModel SaveGame
    {
        get
        {
            if (_SaveGame == null)
            {
                _SaveGame = CreateInstanceViewModel<SaveGameViewModel>(SaveGameController, "SaveGame");
            }

            return _SaveGame;
        }
        set
        {
            _SaveGame = value;
        }
    }

    private SaveGameController _SaveGameController;
    [Inject]
    virtual public SaveGameController SaveGameController
    {
        get
        {
            if (_SaveGameController == null)
            {
                _SaveGameController = new SaveGameController();
                _SaveGameController.Container = Container;
            }

            return _SaveGameController;
        }
        set
        {
            _SaveGameController = value;
        }
    }

    #endregion

    /// <summary>
    /// Each transition has its own settings object. These start as new instances, so GetPlayScenes
    /// has an object to read _Scenes from.
    /// </summary>
    public LogoManiaGameSettings _PlayTransition = new LogoManiaGameSettings();
    public LogoManiaGameSettings _PlayChallenge1Transition = new LogoManiaGameSettings();
    public LogoManiaMainMenuSettings _LogoManiaMainMenuSettings = new LogoManiaMainMenuSettings();

    public override void Setup()
    {
        // The base setup runs first. Reading each property below then triggers lazy creation
        // before registration.
        base.Setup();

        // These keys match the Inject keys on the controller properties, such as Inject("Shop").
        Container.RegisterViewModel<MainMenuViewModel>(MainMenu, "MainMenu");
        Container.RegisterViewModel<ShopViewModel>(Shop, "Shop");
        Container.RegisterViewModel<SettingsViewModel>(Settings, "Settings");
        Container.RegisterViewModel<SettingsViewModel>(Settings, "Settings");
        Container.RegisterViewModel<SettingsViewModel>(Settings, "Settings");
        Container.RegisterViewModel<SettingsViewModel>(Settings, "Settings");
        Container.RegisterViewModel<SaveGameViewModel>(SaveGame, "SaveGame");
        Container.RegisterViewModel<SaveGameViewModel>(SaveGame, "SaveGame");
        Container.RegisterViewModel<SaveGameViewModel>(SaveGame, "SaveGame");
        Container.RegisterViewModel<SaveGameViewModel>(SaveGame, "SaveGame");

        // Controllers are registered after the view models, each under its own type.
        Container.RegisterController<MainMenuController>(MainMenuController);
        Container.RegisterController<ShopController>(ShopController);
        Container.RegisterController<SettingsController>(SettingsController);
        Container.RegisterController<SaveGameController>(SaveGameController);

        // Injection runs once everything is registered and before the Initialize calls, so it is
        // done before any controller's initializer runs.
        Container.InjectAll();
        // Each controller initializes the view model that was created through it.
        MainMenuController.Initialize(MainMenu);
        ShopController.Initialize(Shop);
        SettingsController.Initialize(Settings);
        SaveGameController.Initialize(SaveGame);
    }

    #region Navigation transition methods

    /// <summary>
    /// Empty hook that runs after the Play transition, once the new scene manager has its settings.
    /// </summary>
    public virtual void PlayTransitionComplete(LogoManiaGame sceneManager) { }

    public virtual IEnumerable<string> GetPlayScenes()
    {
		// Returns the configured scene names directly. Play converts them with ToArray, which
		// throws ArgumentNullException if _Scenes is null.
		return _PlayTransition._Scenes;
    }

    public virtual void Play()
    {
        // The callback receives the loaded LogoManiaGame scene manager, assigns the Play settings
        // to it and then calls the hook. The scene list comes from GetPlayScenes, so overriding
        // that method changes what loads.
        GameManager.TransitionLevel<LogoManiaGame>(
            delegate (LogoManiaGame container) { container._LogoManiaGameSettings = _PlayTransition; PlayTransitionComplete(container); }, 
            GetPlayScenes().ToArray());
    }
	
    public virtual void PlayChallenge1TransitionComplete(LogoManiaGame sceneManager) { }

    public virtual IEnumerable<string> GetPlayChallenge1Scenes()
    {
		return _PlayChallenge1Transition._Scenes;
    }

    public virtual void PlayChallenge1()
    {
        // Same flow as Play, but the new scene manager gets the challenge settings object instead,
        // so one LogoManiaGame scene type serves both routes.
        GameManager.TransitionLevel<LogoManiaGame>(
            delegate (LogoManiaGame container) { container._LogoManiaGameSettings = _PlayChallenge1Transition; PlayChallenge1TransitionComplete(container); }, 
            GetPlayChallenge1Scenes().ToArray());
    }

    public override void Initialize()
    {
        // MainMenu goes through the lazy getter here, so after Setup it is the registered
        // instance. Each subscription is handed to DisposeWith(gameObject), which ties its
        // lifetime to this object.
        base.Initialize();
        MainMenu.Play.Subscribe(delegate (UniRx.Unit _) { Play(); }).DisposeWith(gameObject);
        MainMenu.PlayChallenge1.Subscribe(delegate (UniRx.Unit _) { PlayChallenge1(); }).DisposeWith(gameObject);
    }

    #endregion
}
