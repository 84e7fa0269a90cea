using UnityEngine;


// <summary>
// Class RouletteUnlockGameViewViewBase.
// </summary>
public class RouletteUnlockGameViewViewBase : RouletteUnlockGameViewBase
{
	// <summary>
	// _BindEnabled.
	// </summary>
	[UFToggleGroup( "Enabled" )]
	[UFRequireInstanceMethod( "EnabledChanged" )]
	[HideInInspector]
	public bool _BindEnabled = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<RouletteUnlockGameController>() );
	}

	// <summary>
	// Called when model's Enabled changed.
	// </summary>
	/// <param name="value">New value of the Enabled property.</param>
	public virtual void EnabledChanged( bool value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		if( _BindEnabled )
		{
			ViewBindings.BindProperty( this, this.RouletteUnlockGame._EnabledProperty,
				EnabledChanged, true );
		}

	}
}
