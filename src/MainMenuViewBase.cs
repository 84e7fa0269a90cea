/*
 * Base view for the MainMenu view model. It names its default identifier and type, asks the
 * MainMenuController from the global container for a view model, and seeds its Status from the
 * inspector. Each UI call is forwarded to one command on the bound view model.
 */
using UnityEngine;
using UniRx;

[DiagramInfo("LogoManiaProjectRepository")]
public abstract class MainMenuViewBase : ViewBase
{   
    [HideInInspector]
    [UFGroup("View Model Properties")]
	public MenuState _Status;
	
	public override string DefaultIdentifier
	{
		get
		{
			return "MainMenu";
		}
	}
	
	public override System.Type ViewModelType
	{
		get
		{
			return typeof(MainMenuViewModel);
		}
	}

    public MainMenuViewModel MainMenu
	{
		get
		{
			// The Execute methods read this cast, so the view must be bound to a MainMenuViewModel
			// before any of them is called.
			return (MainMenuViewModel)this.ViewModelObject;
		}
		set
		{
			this.ViewModelObject = value;
		}
	}

    public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<MainMenuController>());
	}
	
	/// <summary>
	/// Only Status is copied, since it is the single inspector field this view holds.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel)
    {
        var viewModelData = (MainMenuViewModel)viewModel;
        viewModelData.Status = _Status;
	}

    [UFGroup("Commands")]
    public virtual void ExecuteMain()
    {
        this.ExecuteCommand(MainMenu.Main);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecutePlay()
    {
        this.ExecuteCommand(MainMenu.Play);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteShopMenu()
    {
        this.ExecuteCommand(MainMenu.ShopMenu);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteSettingsMenu()
    {
        this.ExecuteCommand(MainMenu.SettingsMenu);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteChallengesMenu()
    {
        this.ExecuteCommand(MainMenu.ChallengesMenu);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecutePlayChallenge1()
    {
        this.ExecuteCommand(MainMenu.PlayChallenge1);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteOpenChallenge01()
    {
        this.ExecuteCommand(MainMenu.OpenChallenge01);
    }
}
