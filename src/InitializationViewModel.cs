using System;
using System.Collections.Generic;
using System.Linq;
using UniExtensions;
//DO NOT CHANGE LINES ABOVE THIS LINE

/// <summary>
/// Model Type: None
/// Provides a partial implementation for the InitializationViewModel
/// </summary>
public class InitializationViewModel : InitializationViewModelBase
{    
    /// <summary>
    /// InitializationViewModel constructor
    /// </summary>
    public InitializationViewModel(InitializationControllerBase controller, bool initialize = true) 
        : base(controller, initialize)
    {

    }

	/// <summary>
	/// InitializationViewModel constructor
	/// </summary>
    public InitializationViewModel()
    {
        
    }

    #region Properties

	/// <summary>
	/// Gets or sets the Ready property
	/// </summary>
	public virtual P<bool> ReadyProperty 
	{ 
		get { return _ReadyProperty; } 
	}

	/// <summary>
	/// Gets or sets the value of the Ready property
	/// </summary>
	/// <remarks>
	/// Do not call this method
	/// </remarks>
	public virtual bool Ready
	{
		get { return _ReadyProperty.Value; } 
		set { _ReadyProperty.Value = value; }
	}
	/// <summary>
	/// Gets or sets the Tutorial property
	/// </summary>
	public virtual P<bool> TutorialProperty 
	{ 
		get { return _TutorialProperty; } 
	}

	/// <summary>
	/// Gets or sets the value of the Tutorial property
	/// </summary>
	/// <remarks>
	/// Do not call this method
	/// </remarks>
	public virtual bool Tutorial
	{
		get { return _TutorialProperty.Value; } 
		set { _TutorialProperty.Value = value; }
	}

    #endregion
    #region Commands

	/// <summary>
	/// Gets or sets the CheckWhereToGo command
	/// </summary>
    public virtual CommandWithSender<InitializationViewModel> CheckWhereToGo 
    { 
        get { return _CheckWhereToGo; }
        set { _CheckWhereToGo = value; }
    }
	/// <summary>
	/// Gets or sets the GoTutorial command
	/// </summary>
    public virtual CommandWithSender<InitializationViewModel> GoTutorial 
    { 
        get { return _GoTutorial; }
        set { _GoTutorial = value; }
    }
	/// <summary>
	/// Gets or sets the GoMainMenu command
	/// </summary>
    public virtual CommandWithSender<InitializationViewModel> GoMainMenu 
    { 
        get { return _GoMainMenu; }
        set { _GoMainMenu = value; }
    }
    #endregion

	/// <summary>
	/// Wires up all commands defined in the InitializationViewModel
	/// </summary>
    protected override void WireCommands(Controller controller)
    {
        // The cast yields null for a controller of any other type, and the wiring below would
        // throw.
        var c = controller as InitializationControllerBase;
        // Each command binds this instance as sender to the matching controller method.
        this.CheckWhereToGo = new CommandWithSender<InitializationViewModel>(this, c.CheckWhereToGo);
        this.GoTutorial = new CommandWithSender<InitializationViewModel>(this, c.GoTutorial);
        this.GoMainMenu = new CommandWithSender<InitializationViewModel>(this, c.GoMainMenu);
    }

    #region Serialization
    /// <summary>
    /// Writes the current InitializationViewModel instance to the specified stream
    /// </summary>
    /// <param name="stream">The stream to serialize the object into</param>
    public override void Write(ISerializerStream stream)
    {
        base.Write(stream);
        // Write and Read must use the same keys: a key changed on one side only reads back as a
        // default value.
        stream.SerializeBool("Ready", this.Ready);
        stream.SerializeBool("Tutorial", this.Tutorial);
    }

    /// <summary>
    /// Reads an InitializationViewModel instance from the stream into the current instance
    /// </summary>
    /// <param name="stream"></param>
    public override void Read(ISerializerStream stream)
    {
        base.Read(stream);
        // Assigns through the property setters, so the values go through the P wrappers just as a
        // normal set does.
        this.Ready = stream.DeserializeBool("Ready");
        this.Tutorial = stream.DeserializeBool("Tutorial");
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

        // Both flags are listed with every option set to false, unlike the Status enums in other
        // models.
        list.Add(new ViewModelPropertyInfo(_ReadyProperty, false, false, false, false));
        list.Add(new ViewModelPropertyInfo(_TutorialProperty, false, false, false, false));
    }

    /// <summary>
    /// Generates a set of commands that are exposed to the remote device during pairing.
    /// </summary>
    /// <param name="list">The list of commands to add to</param>
    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);

        // The command names must match the strings the view binds by.
        list.Add(new ViewModelCommandInfo("CheckWhereToGo", this.CheckWhereToGo) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("GoTutorial", this.GoTutorial) { ParameterType = typeof(void) });
        list.Add(new ViewModelCommandInfo("GoMainMenu", this.GoMainMenu) { ParameterType = typeof(void) });
    }
    #endregion
}
