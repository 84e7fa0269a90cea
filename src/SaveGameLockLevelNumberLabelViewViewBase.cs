using UnityEngine;


// <summary>
// Class SaveGameLockLevelNumberLabelViewViewBase.
// </summary>
public class SaveGameLockLevelNumberLabelViewViewBase : LabelView
{
	// <summary>
	// _BindLevel.
	// </summary>
	[UFToggleGroup( "Level" )]
	[UFRequireInstanceMethod( "LevelChanged" )]
	[HideInInspector]
	public bool _BindLevel = true;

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
	// Called when model's Level changed.
	// </summary>
	/// <param name="value">New value of the Level property.</param>
	public virtual void LevelChanged( int value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		if( _BindLevel )
		{
			ViewBindings.BindProperty( this, SaveGame._LevelProperty,
				LevelChanged, true );
		}

	}
}
