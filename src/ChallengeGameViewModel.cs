using System;
using System.Collections.Generic;
using System.Linq;
using UniExtensions;
//DO NOT CHANGE LINES ABOVE THIS LINE

/// <summary>
/// Model Type: None
/// Provides a partial implementation for the ChallengeGameViewModel
/// </summary>
public class ChallengeGameViewModel : ChallengeGameViewModelBase
{    
    /// <summary>
    /// ChallengeGameViewModel constructor
    /// </summary>
    public ChallengeGameViewModel(ChallengeGameControllerBase controller, bool initialize = true) 
        : base(controller, initialize)
    {

    }

	/// <summary>
	/// ChallengeGameViewModel constructor
	/// </summary>
    public ChallengeGameViewModel()
    {
        
    }

	/// <summary>
	/// Wires up all commands defined in the ChallengeGameViewModel
	/// </summary>
    protected override void WireCommands(Controller controller)
    {
        // This type adds no commands of its own and relies only on the base wiring.
        base.WireCommands(controller);
    }

    #region Serialization
    /// <summary>
    /// Writes the current ChallengeGameViewModel instance to the specified stream
    /// </summary>
    /// <param name="stream">The stream to serialize the object into</param>
    public override void Write(ISerializerStream stream)
    {
        // This type has no own fields, so reading and writing defer entirely to the base class.
        base.Write(stream);
    }

    /// <summary>
    /// Reads an ChallengeGameViewModel instance from the stream into the current instance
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
        // No extra commands are listed, so only those from the base class are exposed.
        base.FillCommands(list);
    }
    #endregion
}
