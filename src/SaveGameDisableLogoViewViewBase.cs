using UnityEngine;


// <summary>
// Class SaveGameDisableLogoViewViewBase.
// </summary>
public class SaveGameDisableLogoViewViewBase : SaveGameViewBase
{
	// <summary>
	// _BindDisabledOption1.
	// </summary>
	[UFToggleGroup( "DisabledOption1" )]
	[UFRequireInstanceMethod( "DisabledOption1Changed" )]
	[HideInInspector]
	public bool _BindDisabledOption1 = true;

	// <summary>
	// _BindDisabledOption2.
	// </summary>
	[UFToggleGroup( "DisabledOption2" )]
	[UFRequireInstanceMethod( "DisabledOption2Changed" )]
	[HideInInspector]
	public bool _BindDisabledOption2 = true;

	// <summary>
	// _BindDisabledOption3.
	// </summary>
	[UFToggleGroup( "DisabledOption3" )]
	[UFRequireInstanceMethod( "DisabledOption3Changed" )]
	[HideInInspector]
	public bool _BindDisabledOption3 = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		// Three fixed flags stand for the disabled answer options; their count is set by these
		// properties, not by a list.
		return RequestViewModel( GameManager.Container.Resolve<SaveGameController>() );
	}

	// <summary>
	// Called when model's DisabledOption1 changed.
	// </summary>
	/// <param name="value">New value of the DisabledOption1 property.</param>
	public virtual void DisabledOption1Changed( bool value ) {}

	// <summary>
	// Called when model's DisabledOption2 changed.
	// </summary>
	/// <param name="value">New value of the DisabledOption2 property.</param>
	public virtual void DisabledOption2Changed( bool value ) {}

	// <summary>
	// Called when model's DisabledOption3 changed.
	// </summary>
	/// <param name="value">New value of the DisabledOption3 property.</param>
	public virtual void DisabledOption3Changed( bool value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		// Each DisabledOption flag is a bool bound separately, so one option can be disabled
		// without touching the others.
		if( _BindDisabledOption1 )
		{
			ViewBindings.BindProperty( this, SaveGame._DisabledOption1Property,
				DisabledOption1Changed, true );
		}

		if( _BindDisabledOption2 )
		{
			ViewBindings.BindProperty( this, SaveGame._DisabledOption2Property,
				DisabledOption2Changed, true );
		}

		if( _BindDisabledOption3 )
		{
			// Option 3 is bound last; a subclass that compares all three must not assume the
			// others have already been delivered.
			ViewBindings.BindProperty( this, SaveGame._DisabledOption3Property,
				DisabledOption3Changed, true );
		}

	}
}
