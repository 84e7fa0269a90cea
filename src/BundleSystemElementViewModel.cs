using System;
using System.Collections.Generic;
using System.Linq;
using UniExtensions;
//DO NOT CHANGE LINES ABOVE THIS LINE

/// <summary>
/// Model Type: None
/// Provides a partial implementation for the BundleSystemElementViewModel
/// </summary>
public class BundleSystemElementViewModel : BundleSystemElementViewModelBase
{    
    /// <summary>
    /// BundleSystemElementViewModel constructor
    /// </summary>
    public BundleSystemElementViewModel(BundleSystemElementControllerBase controller, bool initialize = true) 
        : base(controller, initialize)
    {

    }

	/// <summary>
	/// BundleSystemElementViewModel constructor
	/// </summary>
    public BundleSystemElementViewModel()
    {
        
    }

    #region Commands

	/// <summary>
	/// Gets or sets the GoToInitialization command
	/// </summary>
    public virtual CommandWithSender<BundleSystemElementViewModel> GoToInitialization 
    { 
        get { return _GoToInitialization; }
        set { _GoToInitialization = value; }
    }
    #endregion

	/// <summary>
	/// Wires up all commands defined in the BundleSystemElementViewModel
	/// </summary>
    protected override void WireCommands(Controller controller)
    {
        // The cast yields null for any controller that is not a BundleSystemElementControllerBase,
        // and the next line would then throw.
        var c = controller as BundleSystemElementControllerBase;
        // The command binds this view model as sender, so the controller always receives the
        // instance that fired it.
        this.GoToInitialization = new CommandWithSender<BundleSystemElementViewModel>(this, c.GoToInitialization);
    }

    #region Serialization
    /// <summary>
    /// Writes the current BundleSystemElementViewModel instance to the specified stream
    /// </summary>
    /// <param name="stream">The stream to serialize the object into</param>
    public override void Write(ISerializerStream stream)
    {
        // There is no own state to write; only the base class fields are serialized.
        base.Write(stream);
    }

    /// <summary>
    /// Reads an BundleSystemElementViewModel instance from the stream into the current instance
    /// </summary>
    /// <param name="stream"></param>
    public override void Read(ISerializerStream stream)
    {
        base.Read(stream);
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
    }

    /// <summary>
    /// Generates a set of commands that are exposed to the remote device during pairing.
    /// </summary>
    /// <param name="list">The list of commands to add to</param>
    protected override void FillCommands(List<ViewModelCommandInfo> list)
    {
        base.FillCommands(list);

        // The name string is the key under which the command is exposed; ParameterType void means
        // it takes no argument.
        list.Add(new ViewModelCommandInfo("GoToInitialization", this.GoToInitialization) { ParameterType = typeof(void) });
    }
    #endregion
}
