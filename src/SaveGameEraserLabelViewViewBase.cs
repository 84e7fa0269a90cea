using UnityEngine;


// <summary>
// Class SaveGameEraserLabelViewViewBase.
// </summary>
public class SaveGameEraserLabelViewViewBase : LabelView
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
		// Binds no property; an eraser count has to be read by the subclass, since ErasersChanged
		// is not declared on this class.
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
