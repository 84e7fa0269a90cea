using UnityEngine;


// <summary>
// Class LogoManiaTextureLoadViewViewBase.
// </summary>
public class LogoManiaTextureLoadViewViewBase : LogoManiaGameViewBase
{
	// <summary>
	// _BindStatus.
	// </summary>
	[UFToggleGroup( "Status" )]
	[UFRequireInstanceMethod( "StatusChanged" )]
	[HideInInspector]
	public bool _BindStatus = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		// Only the game status is bound; a subclass loading textures has to act when the state
		// changes.
		return RequestViewModel( GameManager.Container.Resolve<LogoManiaGameController>() );
	}

	// <summary>
	// Called when model's Status changed.
	// </summary>
	/// <param name="value">New value of the Status property.</param>
	public virtual void StatusChanged( LogoManiaGameState value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		// When _BindStatus is false this view gets no model notifications at all.
		if( _BindStatus )
		{
			ViewBindings.BindProperty( this, this.LogoManiaGame._StatusProperty,
				StatusChanged, true );
		}

	}
}
