/*
 * Scene manager for the tutorial scene. It lazily creates the SaveGame, Tutorial and Settings view
 * models with their controllers, and registers, injects and initializes them during Setup. In
 * Initialize it links the Tutorial view model's FinishTutorial command to a transition to the main
 * menu scene. The transition passes _FinishTutorialTransition to the main menu's manager and then
 * calls the overridable FinishTutorialTransitionComplete hook.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class LogoManiaTutorialBase : SceneManager
{
    /// <summary>
    /// Assigned to the main menu manager's _LogoManiaMainMenuSettings when FinishTutorial runs. Its
    /// _Scenes list sets which scenes load.
    /// </summary>
    public LogoManiaMainMenuSettings _FinishTutorialTransition = new LogoManiaMainMenuSettings();
    /// <summary>
    /// LogoManiaInitializationBase.GoTutorial fills this field on the new tutorial manager with its
    /// _GoTutorialTransition.
    /// </summary>
    public LogoManiaTutorialSettings _LogoManiaTutorialSettings = new LogoManiaTutorialSettings();
    private SaveGameViewModel _SaveGame;
	
	private TutorialViewModel _Tutorial;
	
	private SettingsViewModel _Settings;
	



    private SaveGameController _SaveGameController;
	
	private TutorialController _TutorialController;
	
	private SettingsController _SettingsController;
	



    [Inject("SaveGame")]
	public virtual SaveGameViewModel SaveGame
	{
		get
		{
			// Reading this getter may also create SaveGameController, since the view model is
			// built with that controller.
			if (this._SaveGame == null)
                this._SaveGame = this.CreateInstanceViewModel<SaveGameViewModel>(this.SaveGameController, "SaveGame");
			return this._SaveGame;
		}
        set
        {
            this._SaveGame = value;
        }
	}

	
	[Inject("Tutorial")]
	public virtual TutorialViewModel Tutorial
	{
		get
		{
			if (this._Tutorial == null)
                this._Tutorial = this.CreateInstanceViewModel<TutorialViewModel>(this.TutorialController, "Tutorial");
			return this._Tutorial;
		}
        set
        {
            this._Tutorial = value;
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
	public virtual TutorialController TutorialController
	{
		get
		{
			if (_TutorialController == null)
                _TutorialController = new TutorialController { Container = this.Container };
			return this._TutorialController;
		}
		set
		{
			this._TutorialController = value;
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
        
		// Every view model and controller is put in the container before InjectAll. Each
		// controller's Initialize comes after InjectAll, with the view model its getter created.
		this.Container.RegisterViewModel(this.SaveGame, "SaveGame");
        this.Container.RegisterViewModel(this.SaveGame, "SaveGame");  
        this.Container.RegisterViewModel(this.Tutorial, "Tutorial");
        this.Container.RegisterViewModel(this.Settings, "Settings");  

        this.Container.RegisterController<SaveGameController>(SaveGameController);
		this.Container.RegisterController<TutorialController>(TutorialController);
		this.Container.RegisterController<SettingsController>(SettingsController);
		
		Container.InjectAll();

		this.SaveGameController.Initialize(this.SaveGame);
		this.TutorialController.Initialize(this.Tutorial);
		this.SettingsController.Initialize(this.Settings);
		
    }

    public virtual void FinishTutorialTransitionComplete(LogoManiaMainMenu sceneManager)
    {     
    }

    /// <summary>
    /// Overriding this changes the scene names FinishTutorial hands to TransitionLevel.
    /// </summary>
    public virtual IEnumerable<string> GetFinishTutorialScenes()
    {
        return this._FinishTutorialTransition._Scenes;
    }

    public virtual void FinishTutorial()
    {
        // Settings are assigned in the callback before the hook, so an override of
        // FinishTutorialTransitionComplete sees the new settings on the main menu manager.
        GameManager.TransitionLevel<LogoManiaMainMenu>(container =>
        {
            container._LogoManiaMainMenuSettings = this._FinishTutorialTransition;

            FinishTutorialTransitionComplete(container);
        },
        this.GetFinishTutorialScenes().ToArray());
    }

    public override void Initialize()
    {
        base.Initialize();
        
        // Reading Tutorial creates the view model if none exists. The subscription is disposed
        // together with this GameObject.
        Tutorial.FinishTutorial.Subscribe(_ =>
        {
            FinishTutorial();
        })
        .DisposeWith(this.gameObject);;
    }
}
