using UnityEngine;


// <summary>
// Class SaveGameLiveCounterViewViewBase.
// </summary>
public class SaveGameLiveCounterViewViewBase : SaveGameViewBase
{
	// <summary>
	// _BindLives.
	// </summary>
	[UFToggleGroup( "Lives" )]
	[UFRequireInstanceMethod( "LivesChanged" )]
	[HideInInspector]
	public bool _BindLives = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		// Lives come from the SaveGameController in the container, not from the settings model.
		return RequestViewModel( GameManager.Container.Resolve<SaveGameController>() );
	}

	// <summary>
	// Called when model's Lives changed.
	// </summary>
	/// <param name="value">New value of the Lives property.</param>
	public virtual void LivesChanged( int value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		// Clearing _BindLives leaves LivesChanged unused, because this is the only binding this
		// view makes.
		if( _BindLives )
		{
			ViewBindings.BindProperty( this, SaveGame._LivesProperty,
				LivesChanged, true );
		}

	}
}
