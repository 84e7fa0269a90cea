using UnityEngine;


// <summary>
// Class SaveGameDebugViewViewBase.
// </summary>
public class SaveGameDebugViewViewBase : SaveGameViewBase
{
	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		// Binds nothing beyond the base class; a debug view reads the save game model directly.
		return RequestViewModel( GameManager.Container.Resolve<SaveGameController>() );
	}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();
	}
}
