/*
 * Scene manager for the bundle scene. It lazily builds one view model and its controller,
 * registers both in the scene container during Setup, and in Initialize subscribes to the view
 * model's GoToInitialization command so that firing the command loads the initialization scene.
 * The transition hands _GoToInitializationTransition to the next scene's manager.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UniRx;

public class BundleBase : SceneManager
{
    /// <summary>
    /// Assigned to the next scene manager's _LogoManiaInitializationSettings when
    /// GoToInitialization runs. Its _Scenes list names the scenes that transition loads.
    /// </summary>
    public LogoManiaInitializationSettings _GoToInitializationTransition = new LogoManiaInitializationSettings();
    public BundleSettings _BundleSettings = new BundleSettings();
    private BundleSystemElementViewModel _BundleSystemElement;
	



    private BundleSystemElementController _BundleSystemElementController;
	



    [Inject("BundleSystemElement")]
	public virtual BundleSystemElementViewModel BundleSystemElement
	{
		get
		{
			// Built on first read with the controller from the property below, so reading this
			// property may also create that controller.
			if (this._BundleSystemElement == null)
                this._BundleSystemElement = this.CreateInstanceViewModel<BundleSystemElementViewModel>(this.BundleSystemElementController, "BundleSystemElement");
			return this._BundleSystemElement;
		}
        set
        {
            this._BundleSystemElement = value;
        }
	}

	

	[Inject]
	public virtual BundleSystemElementController BundleSystemElementController
	{
		get
		{
			if (_BundleSystemElementController == null)
                _BundleSystemElementController = new BundleSystemElementController { Container = this.Container };
			return this._BundleSystemElementController;
		}
		set
		{
			this._BundleSystemElementController = value;
		}
	}
	



    public override void Setup()
    {
        base.Setup();
        
		this.Container.RegisterViewModel(this.BundleSystemElement, "BundleSystemElement");

        this.Container.RegisterController<BundleSystemElementController>(BundleSystemElementController);
		
		Container.InjectAll();

		this.BundleSystemElementController.Initialize(this.BundleSystemElement);
		
    }

    public virtual void GoToInitializationTransitionComplete(LogoManiaInitialization sceneManager)
    {     
    }

    public virtual IEnumerable<string> GetGoToInitializationScenes()
    {
        return this._GoToInitializationTransition._Scenes;
    }

    public virtual void GoToInitialization()
    {
        GameManager.TransitionLevel<LogoManiaInitialization>(container =>
        {
            container._LogoManiaInitializationSettings = this._GoToInitializationTransition;

            GoToInitializationTransitionComplete(container);
        },
        this.GetGoToInitializationScenes().ToArray());
    }

    public override void Initialize()
    {
        base.Initialize();
        
        BundleSystemElement.GoToInitialization.Subscribe(_ =>
        {
            GoToInitialization();
        })
        .DisposeWith(this.gameObject);;
    }
}
