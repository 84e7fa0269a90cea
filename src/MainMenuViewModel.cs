using System;
using System.Collections.Generic;
using System.Linq;
using UniExtensions;
//DO NOT CHANGE LINES ABOVE THIS LINE

/// <summary>
/// Model Type: None
/// Provides a partial implementation for the MainMenuViewModel
/// </summary>
public class MainMenuViewModel : MainMenuViewModelBase
{    
    /// <summary>
    /// MainMenuViewModel constructor
    /// </summary>
    public MainMenuViewModel(MainMenuControllerBase controller, bool initialize = true) 
        : base(controller, initialize)
    {

    }

	/// <summary>
	/// MainMenuViewModel constructor
	/// </summary>
    public MainMenuViewModel()
    {
        
    }

    #region Properties

	/// <summary>
	/// Gets or sets the Status property
	/// </summary>
	public virtual P<MenuState> StatusProperty 
	{ 
		get { return _StatusProperty; } 
	}

	/// <summary>
	/// Gets or sets the value of the Status property
	/// </summary>
	/// <remarks>
	/// Do not call this method
	/// </remarks>
	public virtual MenuState Status
	{
		get { return _StatusProperty.Value; } 
		set { _StatusProperty.Value = value; }
	}

    #endregion
    #region Commands

	/// <summary>
	/// Gets or sets the Main command
	/// </summary>
    public virtual CommandWithSender<MainMenuViewModel> Main 
    { 
        get { return _Main; }
        set { _Main = value; }
    }
	/// <summary>
	/// Gets or sets the Play command
	/// </summary>
    public virtual CommandWithSender<MainMenuViewModel> Play 
    { 
        get { return _Play; }
        set { _Play = value; }
    }
	/// <summary>
	/// Gets or sets the ShopMenu command
	/// </summary>
    public virtual CommandWithSender<MainMenuViewModel> ShopMenu 
    { 
        get { return _ShopMenu; }
        set { _ShopMenu = value; }
    }
	/// <summary>
	/// Gets or sets the SettingsMenu command
	/// </summary>
    public virtual CommandWithSender<MainMenuViewModel> SettingsMenu 
    { 
        get { return _SettingsMenu; }
        set { _SettingsMenu = value; }
    }
	/// <summary>
	/// Gets or sets the ChallengesMenu command
	/// </summary>
    public virtual CommandWithSender<MainMenuViewModel> ChallengesMenu 
    { 
        get { return _ChallengesMenu; }
        set { _ChallengesMenu = value; }
    }
	/// <summary>
	/// Gets or sets the PlayChallenge1 command
	/// </summary>
    public virtual CommandWithSender<MainMenuViewModel> PlayChallenge1 
    { 
        get { return _PlayChallenge1; }
        set { _PlayChallenge1 = value; }
    }
	/// <summary>
	/// Gets or sets the OpenChallenge01 command
	/// </summary>
    public virtual CommandWithSender<MainMenuViewModel> OpenChallenge01 
    { 
        get { return _OpenChallenge01; }
        set { _OpenChallenge01 = value; }
    }
    #endregion

	/// <summary>
	/// Wires up all commands defined in the MainMenuViewModel
	/// </summary>
    protected override void WireCommands(Controller controller)
    {
        // The cast yields null for a controller of another type, and the wiring below would throw.
        var c = controller as MainMenuControllerBase;
        this.Main = new CommandWithSender<MainMenuViewModel>(this, c.Main);
        this.Play = new CommandWithSender<MainMenuViewModel>(this, c.Play);
        this.ShopMenu = new CommandWithSender<MainMenuViewModel>(this, c.ShopMenu);
        this.SettingsMenu = new CommandWithSender<MainMenuViewModel>(this, c.SettingsMenu);
        this.ChallengesMenu = new CommandWithSender<MainMenuViewModel>(this, c.ChallengesMenu);
        // PlayChallenge1 and OpenChallenge01 are separate commands, each wired to its own
        // controller method.
        this.PlayChallenge1 = new CommandWithSender<MainMenuViewModel>(this, c.PlayChallenge1);
        this.OpenChallenge01 = new CommandWithSender<MainMenuViewModel>(this, c.OpenChallenge01);
    }

    #region Serialization
    /// <summary>
    /// Writes the current MainMenuViewModel instance to the specified stream
    /// </summary>
    /// <param name="stream">The stream to serialize the object into</param>
    public override void Write(ISerializerStream stream)
    {
        base.Write(stream);
        // MenuState is stored as an int, so reordering its members changes what saved values mean.
        stream.SerializeInt("Status", (int)this.Status);
    }

    /// <summary>
    /// Reads an MainMenuViewModel instance from the stream into the current instance
    /// </summary>
    /// <param name="stream"></param>
    public override void Read(ISerializerStream stream)
    {
        base.Read(stream);
        // The cast is unchecked; an unknown int becomes an unnamed MenuState value.
        this.Status = (MenuState)stream.DeserializeInt("Status");
    }
    #endregion
    #region Unbinding
    /// <summary>
    /// Called by the PCT system after the instance has been destroyed
    /// </summary>
    public override void Unbind()
    {
        base.Unbind();
    }
    #endregion
    #region Metadata
    /// <summary>
    /// Generates a set of properties that are exposed to the remote device during pairing.
    /// </summary>
    /// <param name="list">The list of properties to add to</param>
    protected override void FillProperties(List<ViewModelPropertyInfo> list)
    {
        base.FillProperties(list);

        // The true flag is used for the enum property, matching the Status property of
        // LogoManiaGameViewModel.
        list.Add(new ViewModelPropertyInfo(_StatusProperty, false, false, true, false));
    }

    /// <summary>
    /// Generates a set of commands that are exposed to the remote device during pairing.
    /// </summary>
    /// <param name="list">The list of commands to add to</param>
    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);

        // Seven commands are listed, all without an argument; each name string must match the one
        // the view binds by.
        list.Add(new ViewModelCommandInfo("Main", this.Main) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("Play", this.Play) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("ShopMenu", this.ShopMenu) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("SettingsMenu", this.SettingsMenu) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("ChallengesMenu", this.ChallengesMenu) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("PlayChallenge1", this.PlayChallenge1) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("OpenChallenge01", this.OpenChallenge01) { ParameterType = typeof(void) });
    }
    #endregion
}
