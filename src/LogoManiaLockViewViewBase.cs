using UnityEngine;


// <summary>
// Class LogoManiaLockViewViewBase.
// </summary>
public class LogoManiaLockViewViewBase : LogoManiaGameViewBase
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

		if( _BindStatus )
		{
			ViewBindings.BindProperty( this, this.LogoManiaGame._StatusProperty,
				StatusChanged, true );
		}

	}
}
