using UnityEngine;


// <summary>
// Class SaveGameLockTimerLabelViewViewBase.
// </summary>
public class SaveGameLockTimerLabelViewViewBase : LabelView
{
	// <summary>
	// Default identifier of the view.
	// </summary>
	public override string DefaultIdentifier { get { return "SaveGame";	} }

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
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
