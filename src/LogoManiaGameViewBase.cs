/*
 * Base view for the LogoManiaGame view model. It names its default identifier and view model type,
 * obtains a view model through the controller resolved from the global container, and seeds it
 * from three inspector fields. Each UI call is forwarded to one command on the bound view model.
 */
using UnityEngine;
using UniRx;

[DiagramInfo("LogoManiaProjectRepository")]
public abstract class LogoManiaGameViewBase : ViewBase
{   
    [HideInInspector]
    [UFGroup("View Model Properties")]
	public string _Name;
	
    [HideInInspector]
    [UFGroup("View Model Properties")]
	public LogoManiaGameState _Status;
	
    [HideInInspector]
    [UFGroup("View Model Properties")]
	public int _ErasedOption;
	
	public override string DefaultIdentifier
	{
		get
		{
			// This is the same name LogoManiaGameBase registers its view model under.
			return "LogoManiaGame";
		}
	}
	
	public override System.Type ViewModelType
	{
		get
		{
			return typeof(LogoManiaGameViewModel);
		}
	}

    public LogoManiaGameViewModel LogoManiaGame
	{
		get
		{
			// The Execute methods below read this cast, so they need a bound
			// LogoManiaGameViewModel and throw if none is set.
			return (LogoManiaGameViewModel)this.ViewModelObject;
		}
		set
		{
			this.ViewModelObject = value;
		}
	}

    public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<LogoManiaGameController>());
	}
	
	protected override void InitializeViewModel(ViewModel viewModel)
    {
        var viewModelData = (LogoManiaGameViewModel)viewModel;
        viewModelData.Name = _Name;
		viewModelData.Status = _Status;
		viewModelData.ErasedOption = _ErasedOption;
	}

    [UFGroup("Commands")]
    public virtual void ExecuteQuitGame()
    {
        this.ExecuteCommand(LogoManiaGame.QuitGame);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteNextLogo()
    {
        this.ExecuteCommand(LogoManiaGame.NextLogo);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteLoseLife()
    {
        this.ExecuteCommand(LogoManiaGame.LoseLife);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteChooseAnswer(int arg)
    {
		// The cast to ICommandWith<int> carries the argument; for example, ExecuteChooseAnswer(2)
		// sends 2 with ChooseAnswer. The cast throws if the command is not of that type.
		this.ExecuteCommand((ICommandWith<int>)LogoManiaGame.ChooseAnswer, arg);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteStartGame()
    {
        this.ExecuteCommand(LogoManiaGame.StartGame);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteChangeLevel(int arg)
    {
		this.ExecuteCommand((ICommandWith<int>)LogoManiaGame.ChangeLevel, arg);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteContinue()
    {
        this.ExecuteCommand(LogoManiaGame.Continue);
    }
}
