using UnityEngine;


// <summary>
// Class LogoManiaLogoNameViewViewBase.
// </summary>
public class LogoManiaLogoNameViewViewBase : LogoManiaGameViewBase
{
	// <summary>
	// _BindName.
	// </summary>
	[UFToggleGroup( "Name" )]
	[UFRequireInstanceMethod( "NameChanged" )]
	[HideInInspector]
	public bool _BindName = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		// Shares the LogoManiaGameController with the option and texture views, so the name shown
		// here follows the same round.
		return RequestViewModel( GameManager.Container.Resolve<LogoManiaGameController>() );
	}

	// <summary>
	// Called when model's Name changed.
	// </summary>
	/// <param name="value">New value of the Name property.</param>
	public virtual void NameChanged( string value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		// Binds through this.LogoManiaGame, the instance model property, while the save game views
		// use SaveGame.
		if( _BindName )
		{
			// NameChanged receives a string and may be called at bind time, before any round has
			// started.
			ViewBindings.BindProperty( this, this.LogoManiaGame._NameProperty,
				NameChanged, true );
		}

	}
}
