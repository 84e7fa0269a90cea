using System;
using System.Collections.Generic;
using System.Linq;
using UniExtensions;
using UnityEngine;

using Assets.LogoMania.Components.Scripts.Logos;
//DO NOT CHANGE LINES ABOVE THIS LINE

/// <summary>
/// Model Type: None
/// Provides a partial implementation for the LogoManiaGameViewModel
/// </summary>
public class LogoManiaGameViewModel : LogoManiaGameViewModelBase
{
    /// <summary>
    /// These public fields are not written or read by Write or Read, so they are lost in a
    /// serialization round trip.
    /// </summary>
    public int[] LogoOrder;
    public ILogoAsset ActualLogo;

    /// <summary>
    /// LogoManiaGameViewModel constructor
    /// </summary>
    public LogoManiaGameViewModel(LogoManiaGameControllerBase controller, bool initialize = true) 
        : base(controller, initialize)
    {

    }

	/// <summary>
	/// LogoManiaGameViewModel constructor
	/// </summary>
    public LogoManiaGameViewModel()
    {
        
    }

    #region Properties

	/// <summary>
	/// Gets or sets the Name property
	/// </summary>
	public virtual P<string> NameProperty 
	{ 
		get { return _NameProperty; } 
	}

	/// <summary>
	/// Gets or sets the value of the Name property
	/// </summary>
	/// <remarks>
	/// Do not call this method
	/// </remarks>
	public virtual string Name
	{
		get { return _NameProperty.Value; } 
		set { _NameProperty.Value = value; }
	}
	/// <summary>
	/// Gets or sets the Status property
	/// </summary>
	public virtual P<LogoManiaGameState> StatusProperty 
	{ 
		get { return _StatusProperty; } 
	}

	/// <summary>
	/// Gets or sets the value of the Status property
	/// </summary>
	/// <remarks>
	/// Do not call this method
	/// </remarks>
	public virtual LogoManiaGameState Status
	{
		get { return _StatusProperty.Value; } 
		set { _StatusProperty.Value = value; }
	}
	/// <summary>
	/// Gets or sets the ErasedOption property
	/// </summary>
	public virtual P<int> ErasedOptionProperty 
	{ 
		get { return _ErasedOptionProperty; } 
	}

	/// <summary>
	/// Gets or sets the value of the ErasedOption property
	/// </summary>
	/// <remarks>
	/// Do not call this method
	/// </remarks>
	public virtual int ErasedOption
	{
		get { return _ErasedOptionProperty.Value; } 
		set { _ErasedOptionProperty.Value = value; }
	}

    #endregion
    #region Commands

	/// <summary>
	/// Gets or sets the QuitGame command
	/// </summary>
    public virtual CommandWithSender<LogoManiaGameViewModel> QuitGame 
    { 
        get { return _QuitGame; }
        set { _QuitGame = value; }
    }
	/// <summary>
	/// Gets or sets the NextLogo command
	/// </summary>
    public virtual CommandWithSender<LogoManiaGameViewModel> NextLogo 
    { 
        get { return _NextLogo; }
        set { _NextLogo = value; }
    }
	/// <summary>
	/// Gets or sets the LoseLife command
	/// </summary>
    public virtual CommandWithSender<LogoManiaGameViewModel> LoseLife 
    { 
        get { return _LoseLife; }
        set { _LoseLife = value; }
    }
	/// <summary>
	/// Gets or sets the ChooseAnswer command
	/// </summary>
    public virtual CommandWithSenderAndArgument<LogoManiaGameViewModel, int> ChooseAnswer 
    { 
        get { return _ChooseAnswer; }
        set { _ChooseAnswer = value; }
    }
	/// <summary>
	/// Gets or sets the StartGame command
	/// </summary>
    public virtual CommandWithSender<LogoManiaGameViewModel> StartGame 
    { 
        get { return _StartGame; }
        set { _StartGame = value; }
    }
	/// <summary>
	/// Gets or sets the ChangeLevel command
	/// </summary>
    public virtual CommandWithSenderAndArgument<LogoManiaGameViewModel, int> ChangeLevel 
    { 
        get { return _ChangeLevel; }
        set { _ChangeLevel = value; }
    }
	/// <summary>
	/// Gets or sets the Continue command
	/// </summary>
    public virtual CommandWithSender<LogoManiaGameViewModel> Continue 
    { 
        get { return _Continue; }
        set { _Continue = value; }
    }
    #endregion

	/// <summary>
	/// Wires up all commands defined in the LogoManiaGameViewModel
	/// </summary>
    protected override void WireCommands(Controller controller)
    {
        // The cast yields null for a foreign controller type; wiring then throws on the first
        // command.
        var c = controller as LogoManiaGameControllerBase;
        this.QuitGame = new CommandWithSender<LogoManiaGameViewModel>(this, c.QuitGame);
        this.NextLogo = new CommandWithSender<LogoManiaGameViewModel>(this, c.NextLogo);
        this.LoseLife = new CommandWithSender<LogoManiaGameViewModel>(this, c.LoseLife);
        // ChooseAnswer and ChangeLevel carry an int argument, matching ParameterType int in
        // FillCommands.
        this.ChooseAnswer = new CommandWithSenderAndArgument<LogoManiaGameViewModel, int>(this, c.ChooseAnswer);
        this.StartGame = new CommandWithSender<LogoManiaGameViewModel>(this, c.StartGame);
        this.ChangeLevel = new CommandWithSenderAndArgument<LogoManiaGameViewModel, int>(this, c.ChangeLevel);
        this.Continue = new CommandWithSender<LogoManiaGameViewModel>(this, c.Continue);
    }

    #region Serialization
    /// <summary>
    /// Writes the current LogoManiaGameViewModel instance to the specified stream
    /// </summary>
    /// <param name="stream">The stream to serialize the object into</param>
    public override void Write(ISerializerStream stream)
    {
        base.Write(stream);
        stream.SerializeString("Name", this.Name);
        // The enum is stored as its int value, so renumbering LogoManiaGameState would change the
        // meaning of saved data.
        stream.SerializeInt("Status", (int)this.Status);
        stream.SerializeInt("ErasedOption", this.ErasedOption);
    }

    /// <summary>
    /// Reads an LogoManiaGameViewModel instance from the stream into the current instance
    /// </summary>
    /// <param name="stream"></param>
    public override void Read(ISerializerStream stream)
    {
        base.Read(stream);
        this.Name = stream.DeserializeString("Name");
        // The stored int is cast back unchecked; a number outside the enum gives a value with no
        // named member.
        this.Status = (LogoManiaGameState)stream.DeserializeInt("Status");
        this.ErasedOption = stream.DeserializeInt("ErasedOption");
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

        list.Add(new ViewModelPropertyInfo(_NameProperty, false, false, false, false));
        // The true flag is set only for the enum property in this list.
        list.Add(new ViewModelPropertyInfo(_StatusProperty, false, false, true, false));
        list.Add(new ViewModelPropertyInfo(_ErasedOptionProperty, false, false, false, false));
    }

    /// <summary>
    /// Generates a set of commands that are exposed to the remote device during pairing.
    /// </summary>
    /// <param name="list">The list of commands to add to</param>
    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);

        list.Add(new ViewModelCommandInfo("QuitGame", this.QuitGame) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("NextLogo", this.NextLogo) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("LoseLife", this.LoseLife) { ParameterType = typeof(void) });
        // ChooseAnswer declares int so a remote caller must supply an argument; the parameterless
        // commands declare void.
        list.Add(new ViewModelCommandInfo("ChooseAnswer", this.ChooseAnswer) { ParameterType = typeof(int) });
        list.Add(new ViewModelCommandInfo("StartGame", this.StartGame) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("ChangeLevel", this.ChangeLevel) { ParameterType = typeof(int) });
        list.Add(new ViewModelCommandInfo("Continue", this.Continue) { ParameterType = typeof(void) });
    }
    #endregion
}
