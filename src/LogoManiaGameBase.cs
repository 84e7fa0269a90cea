/*
 * Scene manager for the game scene. It lazily creates five view models and seven controllers,
 * registers them in the scene container during Setup, then injects and initializes them. In
 * Initialize it wires the LogoManiaGame view model's QuitGame command to a transition back to the
 * main menu. Each view model getter reads its controller's getter, so the first read of either
 * builds the pair with this scene's container.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class LogoManiaGameBase : SceneManager
{
    /// <summary>
    /// QuitGame assigns this to the main menu manager's _LogoManiaMainMenuSettings. Its _Scenes
    /// list is the set of scenes that transition loads.
    /// </summary>
    public LogoManiaMainMenuSettings _QuitGameTransition = new LogoManiaMainMenuSettings();
    /// <summary>
    /// Follows the same pattern as _LogoManiaInitializationSettings in LogoManiaInitializationBase,
    /// which BundleBase fills in on its transition.
    /// </summary>
    public LogoManiaGameSettings _LogoManiaGameSettings = new LogoManiaGameSettings();
    private RouletteUnlockGameViewModel _RouletteUnlockGame;
	
	private LogoManiaGameViewModel _LogoManiaGame;
	
	private SettingsViewModel _Settings;
	
	private ShopViewModel _Shop;
	
	private SaveGameViewModel _SaveGame;
	



    private LogoManiaGameController _LogoManiaGameController;
    private RouletteUnlockGameController _RouletteUnlockGameController;
    private MainGameController _MainGameController;
    private ChallengeGameController _ChallengeGameController;
	
	private ShopController _ShopController;
	
	private SettingsController _SettingsController;
	
	private SaveGameController _SaveGameController;
	



    [Inject("RouletteUnlockGame")]
	public virtual RouletteUnlockGameViewModel RouletteUnlockGame
	{
		get
		{
			// Built on first read through CreateInstanceViewModel, using its controller and the
			// same name it is injected and registered under. A value set through the setter
			// replaces it and skips creation.
			if (this._RouletteUnlockGame == null)
                this._RouletteUnlockGame = this.CreateInstanceViewModel<RouletteUnlockGameViewModel>(this.RouletteUnlockGameController, "RouletteUnlockGame");
			return this._RouletteUnlockGame;
		}
        set
        {
            this._RouletteUnlockGame = value;
        }
	}

	
	[Inject("LogoManiaGame")]
	public virtual LogoManiaGameViewModel LogoManiaGame
	{
		get
		{
			if (this._LogoManiaGame == null)
                this._LogoManiaGame = this.CreateInstanceViewModel<LogoManiaGameViewModel>(this.LogoManiaGameController, "LogoManiaGame");
			return this._LogoManiaGame;
		}
        set
        {
            this._LogoManiaGame = value;
        }
	}

	
	[Inject("Settings")]
	public virtual SettingsViewModel Settings
	{
		get
		{
			if (this._Settings == null)
                this._Settings = this.CreateInstanceViewModel<SettingsViewModel>(this.SettingsController, "Settings");
			return this._Settings;
		}
        set
        {
            this._Settings = value;
        }
	}

	
	[Inject("Shop")]
	public virtual ShopViewModel Shop
	{
		get
		{
			if (this._Shop == null)
                this._Shop = this.CreateInstanceViewModel<ShopViewModel>(this.ShopController, "Shop");
			return this._Shop;
		}
        set
        {
            this._Shop = value;
        }
	}

	
	[Inject("SaveGame")]
	public virtual SaveGameViewModel SaveGame
	{
		get
		{
			if (this._SaveGame == null)
                this._SaveGame = this.CreateInstanceViewModel<SaveGameViewModel>(this.SaveGameController, "SaveGame");
			return this._SaveGame;
		}
        set
        {
            this._SaveGame = value;
        }
	}

	
	[Inject]
    public virtual LogoManiaGameController LogoManiaGameController
    {
        get
        {
            // Created on demand with this scene's container. The setter lets a different instance
            // replace it.
            if (_LogoManiaGameController == null)
                _LogoManiaGameController = new LogoManiaGameController {Container = this.Container};
            return this._LogoManiaGameController;
        }
        set
        {
            this._LogoManiaGameController = value;
        }
    }
    
	[Inject]
    public virtual RouletteUnlockGameController RouletteUnlockGameController
    {
        get
        {
            if (_RouletteUnlockGameController == null)
                _RouletteUnlockGameController = new RouletteUnlockGameController {Container = this.Container};
            return this._RouletteUnlockGameController;
        }
        set
        {
            this._RouletteUnlockGameController = value;
        }
    }

	/// <summary>
	/// MainGameController and ChallengeGameController have no view model property here. Setup
	/// registers them, but no view model is passed to them through Initialize.
	/// </summary>
	[Inject]
	public virtual MainGameController MainGameController
	{
		get
		{
			if (_MainGameController == null)
                _MainGameController = new MainGameController { Container = this.Container };
			return this._MainGameController;
		}
		set
		{
			this._MainGameController = value;
		}
	}
    
	[Inject]
	public virtual ChallengeGameController ChallengeGameController
	{
		get
		{
			if (_ChallengeGameController == null)
                _ChallengeGameController = new ChallengeGameController { Container = this.Container };
			return this._ChallengeGameController;
		}
		set
		{
			this._ChallengeGameController = value;
		}
	}
	
	[Inject]
	public virtual ShopController ShopController
	{
		get
		{
			if (_ShopController == null)
                _ShopController = new ShopController { Container = this.Container };
			return this._ShopController;
		}
		set
		{
			this._ShopController = value;
		}
	}

	[Inject]
	public virtual SettingsController SettingsController
	{
		get
		{
			if (_SettingsController == null)
                _SettingsController = new SettingsController { Container = this.Container };
			return this._SettingsController;
		}
		set
		{
			this._SettingsController = value;
		}
	}

	[Inject]
	public virtual SaveGameController SaveGameController
	{
		get
		{
			if (_SaveGameController == null)
                _SaveGameController = new SaveGameController { Container = this.Container };
			return this._SaveGameController;
		}
		set
		{
			this._SaveGameController = value;
		}
	}
	



    public override void Setup()
    {
        base.Setup();
        
		// View models are registered by name, using the same strings as their [Inject] keys and
		// their CreateInstanceViewModel calls.
		this.Container.RegisterViewModel(this.RouletteUnlockGame, "RouletteUnlockGame");
        this.Container.RegisterViewModel(LogoManiaGame, "LogoManiaGame");
        this.Container.RegisterViewModel(this.Settings, "Settings");  
        this.Container.RegisterViewModel(this.Settings, "Settings");  
        this.Container.RegisterViewModel(this.Settings, "Settings");  
        this.Container.RegisterViewModel(this.Settings, "Settings");  
        this.Container.RegisterViewModel(this.Shop, "Shop");  
        this.Container.RegisterViewModel(this.SaveGame, "SaveGame");  
        this.Container.RegisterViewModel(this.SaveGame, "SaveGame");  
        this.Container.RegisterViewModel(this.SaveGame, "SaveGame");  
        this.Container.RegisterViewModel(this.SaveGame, "SaveGame");  

        // Controllers are registered by type, after all view models and before InjectAll, so the
        // container holds every object of this scene when injection runs.
        this.Container.RegisterController<LogoManiaGameController>(LogoManiaGameController);
        this.Container.RegisterController<RouletteUnlockGameController>(RouletteUnlockGameController);
        this.Container.RegisterController<MainGameController>(MainGameController);
        this.Container.RegisterController<ChallengeGameController>(ChallengeGameController);
		this.Container.RegisterController<ShopController>(ShopController);
        this.Container.RegisterController<SettingsController>(SettingsController);
		this.Container.RegisterController<SaveGameController>(SaveGameController);
		
		Container.InjectAll();

		// Each controller is initialized after InjectAll, with the view model its getter built.
		// Only five of the seven registered controllers are initialized here.
		this.RouletteUnlockGameController.Initialize(this.RouletteUnlockGame);
		this.LogoManiaGameController.Initialize(this.LogoManiaGame);
		this.SettingsController.Initialize(this.Settings);
		this.ShopController.Initialize(this.Shop);
		this.SaveGameController.Initialize(this.SaveGame);
		
    }

    /// <summary>
    /// Empty hook, called once the main menu scene's manager has received its settings. Override it
    /// to act on that manager after quitting.
    /// </summary>
    public virtual void QuitGameTransitionComplete(LogoManiaMainMenu sceneManager)
    {     
    }

    public virtual IEnumerable<string> GetQuitGameScenes()
    {
        return this._QuitGameTransition._Scenes;
    }

    public virtual void QuitGame()
    {
        // TransitionLevel receives a callback that takes the main menu's scene manager, along with
        // the scene names as an array. The callback assigns the settings first and then calls the
        // hook, so an override of QuitGameTransitionComplete already sees the new settings.
        GameManager.TransitionLevel<LogoManiaMainMenu>(container =>
        {
            container._LogoManiaMainMenuSettings = this._QuitGameTransition;

            QuitGameTransitionComplete(container);
        },
        this.GetQuitGameScenes().ToArray());
    }

    public override void Initialize()
    {
        base.Initialize();
        
        // Reading LogoManiaGame here creates the view model if Setup had not. Each QuitGame
        // command, such as one sent by LogoManiaGameViewBase.ExecuteQuitGame, starts the
        // transition, and DisposeWith ties the subscription to this GameObject.
        LogoManiaGame.QuitGame.Subscribe(_ =>
        {
            QuitGame();
        })
        .DisposeWith(this.gameObject);;
    }
}
