using UnityEngine;


// <summary>
// Class SaveGameLogoLabelViewViewBase.
// </summary>
public class SaveGameLogoLabelViewViewBase : LabelView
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
		// Like the level label, it uses the "SaveGame" identifier but binds no property, so any
		// text must be set by a subclass.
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
