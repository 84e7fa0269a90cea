/*
 * Scene manager for the initialization scene. It lazily creates the Initialization, SaveGame and
 * Settings view models with their controllers, and registers, injects and initializes them in
 * Setup. In Initialize it subscribes to two commands on the Initialization view model: GoTutorial
 * loads the tutorial scene and GoMainMenu loads the main menu scene. Each transition hands its
 * settings to the next scene's manager before calling an empty overridable hook.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class LogoManiaInitializationBase : SceneManager
{
    /// <summary>
    /// Becomes the tutorial manager's _LogoManiaTutorialSettings when GoTutorial runs.
    /// </summary>
    public LogoManiaTutorialSettings _GoTutorialTransition = new LogoManiaTutorialSettings();
    /// <summary>
    /// Becomes the main menu manager's _LogoManiaMainMenuSettings when GoMainMenu runs.
    /// </summary>
    public LogoManiaMainMenuSettings _GoMainMenuTransition = new LogoManiaMainMenuSettings();
    /// <summary>
    /// BundleBase.GoToInitialization assigns its own _GoToInitializationTransition to this field on
    /// the new scene's manager.
    /// </summary>
    public LogoManiaInitializationSettings _LogoManiaInitializationSettings = new LogoManiaInitializationSettings();
    private InitializationViewModel _Initialization;
	
	private SaveGameViewModel _SaveGame;
	
	private SettingsViewModel _Settings;
	



    private InitializationController _InitializationController;
	
	private SaveGameController _SaveGameController;
	
	private SettingsController _SettingsController;
	



    [Inject("Initialization")]
	public virtual InitializationViewModel Initialization
	{
		get
		{
			// Each view model is built on first read together with its controller, under the same
			// name it is injected and registered with.
			if (this._Initialization == null)
                this._Initialization = this.CreateInstanceViewModel<InitializationViewModel>(this.InitializationController, "Initialization");
			return this._Initialization;
		}
        set
        {
            this._Initialization = value;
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

	
	[Inject]
	public virtual InitializationController InitializationController
	{
		get
		{
			if (_InitializationController == null)
                _InitializationController = new InitializationController { Container = this.Container };
			return this._InitializationController;
		}
		set
		{
			this._InitializationController = value;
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
	



    public override void Setup()
    {
        base.Setup();
        
		// Registration comes first and InjectAll after, so the container holds these view models
		// and controllers when injection runs. Controllers are initialized last, each with its own
		// view model.
		this.Container.RegisterViewModel(this.Initialization, "Initialization");
        this.Container.RegisterViewModel(this.SaveGame, "SaveGame");  
        this.Container.RegisterViewModel(this.SaveGame, "SaveGame");  
        this.Container.RegisterViewModel(this.Settings, "Settings");  

        this.Container.RegisterController<InitializationController>(InitializationController);
		this.Container.RegisterController<SaveGameController>(SaveGameController);
		this.Container.RegisterController<SettingsController>(SettingsController);
		
		Container.InjectAll();

		this.InitializationController.Initialize(this.Initialization);
		this.SaveGameController.Initialize(this.SaveGame);
		this.SettingsController.Initialize(this.Settings);
		
    }

    /// <summary>
    /// Empty hook for subclasses, called after the tutorial manager has received its settings.
    /// </summary>
    public virtual void GoTutorialTransitionComplete(LogoManiaTutorial sceneManager)
    {     
    }

    public virtual IEnumerable<string> GetGoTutorialScenes()
    {
        return this._GoTutorialTransition._Scenes;
    }

    public virtual void GoTutorial()
    {
        // The callback receives the tutorial scene's manager. Settings are set before the hook
        // runs, so an override of GoTutorialTransitionComplete sees them.
        GameManager.TransitionLevel<LogoManiaTutorial>(container =>
        {
            container._LogoManiaTutorialSettings = this._GoTutorialTransition;

            GoTutorialTransitionComplete(container);
        },
        this.GetGoTutorialScenes().ToArray());
    }

    public virtual void GoMainMenuTransitionComplete(LogoManiaMainMenu sceneManager)
    {     
    }

    public virtual IEnumerable<string> GetGoMainMenuScenes()
    {
        return this._GoMainMenuTransition._Scenes;
    }

    /// <summary>
    /// Same shape as GoTutorial, but it targets the main menu scene with _GoMainMenuTransition and
    /// that transition's scene list.
    /// </summary>
    public virtual void GoMainMenu()
    {
        GameManager.TransitionLevel<LogoManiaMainMenu>(container =>
        {
            container._LogoManiaMainMenuSettings = this._GoMainMenuTransition;

            GoMainMenuTransitionComplete(container);
        },
        this.GetGoMainMenuScenes().ToArray());
    }

    public override void Initialize()
    {
        base.Initialize();
        
        // Both commands stay subscribed for this GameObject's lifetime. Each firing starts its own
        // transition, so firing both commands starts both transitions.
        Initialization.GoTutorial.Subscribe(_ =>
        {
            GoTutorial();
        })
        .DisposeWith(this.gameObject);;
        Initialization.GoMainMenu.Subscribe(_ =>
        {
            GoMainMenu();
        })
        .DisposeWith(this.gameObject);;
    }
}
