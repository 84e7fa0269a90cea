using System;
using System.Collections.Generic;
using System.Linq;
using UniExtensions;
using UnityEngine;
using Assets.LogoMania.Components.Scripts;
//DO NOT CHANGE LINES ABOVE THIS LINE

/// <summary>
/// Model Type: None
/// Provides a partial implementation for the MainGameViewModel
/// </summary>
public class MainGameViewModel : MainGameViewModelBase
{    
    /// <summary>
    /// MainGameViewModel constructor
    /// </summary>
    public MainGameViewModel(MainGameControllerBase controller, bool initialize = true) 
        : base(controller, initialize)
    {

    }

	/// <summary>
	/// MainGameViewModel constructor
	/// </summary>
    public MainGameViewModel()
    {
        
    }

    #region Properties

	/// <summary>
	/// Gets or sets the MissingMarker property
	/// </summary>
	public virtual P<Vector2> MissingMarkerProperty 
	{ 
		get { return _MissingMarkerProperty; } 
	}

	/// <summary>
	/// Gets or sets the value of the MissingMarker property
	/// </summary>
	/// <remarks>
	/// Do not call this method
	/// </remarks>
	public virtual Vector2 MissingMarker
	{
		get { return _MissingMarkerProperty.Value; } 
		set { _MissingMarkerProperty.Value = value; }
	}

    #endregion
    #region Commands

	/// <summary>
	/// Gets or sets the UseBomb command
	/// </summary>
    public virtual CommandWithSender<MainGameViewModel> UseBomb 
    { 
        get { return _UseBomb; }
        set { _UseBomb = value; }
    }
	/// <summary>
	/// Gets or sets the AddLives command
	/// </summary>
    public virtual CommandWithSenderAndArgument<MainGameViewModel, int> AddLives 
    { 
        get { return _AddLives; }
        set { _AddLives = value; }
    }
	/// <summary>
	/// Gets or sets the AddBombs command
	/// </summary>
    public virtual CommandWithSenderAndArgument<MainGameViewModel, int> AddBombs 
    { 
        get { return _AddBombs; }
        set { _AddBombs = value; }
    }
	/// <summary>
	/// Gets or sets the TickNow command
	/// </summary>
    public virtual CommandWithSender<MainGameViewModel> TickNow 
    { 
        get { return _TickNow; }
        set { _TickNow = value; }
    }
	/// <summary>
	/// Gets or sets the RewardedUnlock command
	/// </summary>
    public virtual CommandWithSender<MainGameViewModel> RewardedUnlock 
    { 
        get { return _RewardedUnlock; }
        set { _RewardedUnlock = value; }
    }
    #endregion

	/// <summary>
	/// Wires up all commands defined in the MainGameViewModel
	/// </summary>
    protected override void WireCommands(Controller controller)
    {
        // The base wiring runs first, then this class adds its own commands.
        base.WireCommands(controller);

        // The cast yields null for a foreign controller type, and the wiring below would throw.
        var c = controller as MainGameControllerBase;
        this.UseBomb = new CommandWithSender<MainGameViewModel>(this, c.UseBomb);
        // AddLives and AddBombs take an int count; nothing here checks its sign or range.
        this.AddLives = new CommandWithSenderAndArgument<MainGameViewModel, int>(this, c.AddLives);
        this.AddBombs = new CommandWithSenderAndArgument<MainGameViewModel, int>(this, c.AddBombs);
        this.TickNow = new CommandWithSender<MainGameViewModel>(this, c.TickNow);
        this.RewardedUnlock = new CommandWithSender<MainGameViewModel>(this, c.RewardedUnlock);
    }

    #region Serialization
    /// <summary>
    /// Writes the current MainGameViewModel instance to the specified stream
    /// </summary>
    /// <param name="stream">The stream to serialize the object into</param>
    public override void Write(ISerializerStream stream)
    {
        base.Write(stream);
        // Only MissingMarker is stored here; everything else is left to the base class Write and
        // Read.
        stream.SerializeVector2("MissingMarker", this.MissingMarker);
    }

    /// <summary>
    /// Reads an MainGameViewModel instance from the stream into the current instance
    /// </summary>
    /// <param name="stream"></param>
    public override void Read(ISerializerStream stream)
    {
        base.Read(stream);
        // Must use the same key as Write, or the value reads back as a default.
        this.MissingMarker = stream.DeserializeVector2("MissingMarker");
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

        // A Vector2 property is exposed with every option set to false.
        list.Add(new ViewModelPropertyInfo(_MissingMarkerProperty, false, false, false, false));
    }

    /// <summary>
    /// Generates a set of commands that are exposed to the remote device during pairing.
    /// </summary>
    /// <param name="list">The list of commands to add to</param>
    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);

        // UseBomb, TickNow and RewardedUnlock take no argument; AddLives and AddBombs take an int.
        list.Add(new ViewModelCommandInfo("UseBomb", this.UseBomb) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("AddLives", this.AddLives) { ParameterType = typeof(int) });
        list.Add(new ViewModelCommandInfo("AddBombs", this.AddBombs) { ParameterType = typeof(int) });
        list.Add(new ViewModelCommandInfo("TickNow", this.TickNow) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("RewardedUnlock", this.RewardedUnlock) { ParameterType = typeof(void) });
    }
    #endregion
}
