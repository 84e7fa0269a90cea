using UnityEngine;


// <summary>
// Class MainGameMissingMarkerViewViewBase.
// </summary>
public class MainGameMissingMarkerViewViewBase : MainGameViewBase
{
	// <summary>
	// _BindMissingMarker.
	// </summary>
	[UFToggleGroup( "MissingMarker" )]
	[UFRequireInstanceMethod( "MissingMarkerChanged" )]
	[HideInInspector]
	public bool _BindMissingMarker = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<MainGameController>() );
	}

	// <summary>
	// Called when model's MissingMarker changed.
	// </summary>
	/// <param name="value">New value of the MissingMarker property.</param>
	public virtual void MissingMarkerChanged( Vector2 value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		if( _BindMissingMarker )
		{
			ViewBindings.BindProperty( this, this.MainGame._MissingMarkerProperty,
				MissingMarkerChanged, true );
		}

	}
}
