using System;
using System.Collections.Generic;
using System.Linq;
using UniExtensions;
//DO NOT CHANGE LINES ABOVE THIS LINE

/// <summary>
/// Model Type: None
/// Provides a partial implementation for the RouletteUnlockGameViewModel
/// </summary>
public class RouletteUnlockGameViewModel : RouletteUnlockGameViewModelBase
{    
    /// <summary>
    /// RouletteUnlockGameViewModel constructor
    /// </summary>
    public RouletteUnlockGameViewModel(RouletteUnlockGameControllerBase controller, bool initialize = true) 
        : base(controller, initialize)
    {

    }

	/// <summary>
	/// RouletteUnlockGameViewModel constructor
	/// </summary>
    public RouletteUnlockGameViewModel()
    {
        
    }

    #region Properties

	/// <summary>
	/// Gets or sets the Enabled property
	/// </summary>
	public virtual P<bool> EnabledProperty 
	{ 
		get { return _EnabledProperty; } 
	}

	/// <summary>
	/// Gets or sets the value of the Enabled property
	/// </summary>
	/// <remarks>
	/// Do not call this method
	/// </remarks>
	public virtual bool Enabled
	{
		get { return _EnabledProperty.Value; } 
		set { _EnabledProperty.Value = value; }
	}

    #endregion
    #region Commands

	/// <summary>
	/// Gets or sets the EnterGame command
	/// </summary>
    public virtual CommandWithSender<RouletteUnlockGameViewModel> EnterGame 
    { 
        get { return _EnterGame; }
        set { _EnterGame = value; }
    }
	/// <summary>
	/// Gets or sets the DismissGame command
	/// </summary>
    public virtual CommandWithSenderAndArgument<RouletteUnlockGameViewModel, int> DismissGame 
    { 
        get { return _DismissGame; }
        set { _DismissGame = value; }
    }
    #endregion

	/// <summary>
	/// Wires up all commands defined in the RouletteUnlockGameViewModel
	/// </summary>
    protected override void WireCommands(Controller controller)
    {
        // The cast yields null for a foreign controller type, so the wiring below would throw.
        var c = controller as RouletteUnlockGameControllerBase;
        this.EnterGame = new CommandWithSender<RouletteUnlockGameViewModel>(this, c.EnterGame);
        // DismissGame carries an int argument, while EnterGame takes none.
        this.DismissGame = new CommandWithSenderAndArgument<RouletteUnlockGameViewModel, int>(this, c.DismissGame);
    }

    #region Serialization
    /// <summary>
    /// Writes the current RouletteUnlockGameViewModel instance to the specified stream
    /// </summary>
    /// <param name="stream">The stream to serialize the object into</param>
    public override void Write(ISerializerStream stream)
    {
        base.Write(stream);
        // Enabled is stored under this key, and Read must use the same key.
        stream.SerializeBool("Enabled", this.Enabled);
    }

    /// <summary>
    /// Reads an RouletteUnlockGameViewModel instance from the stream into the current instance
    /// </summary>
    /// <param name="stream"></param>
    public override void Read(ISerializerStream stream)
    {
        base.Read(stream);
        this.Enabled = stream.DeserializeBool("Enabled");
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

        // The single bool property is exposed with every option set to false.
        list.Add(new ViewModelPropertyInfo(_EnabledProperty, false, false, false, false));
    }

    /// <summary>
    /// Generates a set of commands that are exposed to the remote device during pairing.
    /// </summary>
    /// <param name="list">The list of commands to add to</param>
    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);

        list.Add(new ViewModelCommandInfo("EnterGame", this.EnterGame) { ParameterType = typeof(void) });
        // ParameterType int must agree with the argument type of the DismissGame command.
        list.Add(new ViewModelCommandInfo("DismissGame", this.DismissGame) { ParameterType = typeof(int) });
    }
    #endregion
}
