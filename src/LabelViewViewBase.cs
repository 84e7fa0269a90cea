using UnityEngine;


// <summary>
// Class LabelViewViewBase.
// </summary>
public class LabelViewViewBase : SaveGameViewBase
{
	// <summary>
	// _BindLevel.
	// </summary>
	[UFToggleGroup( "Level" )]
	[UFRequireInstanceMethod( "LevelChanged" )]
	[HideInInspector]
	public bool _BindLevel = true;

	// <summary>
	// _BindErasers.
	// </summary>
	[UFToggleGroup( "Erasers" )]
	[UFRequireInstanceMethod( "ErasersChanged" )]
	[HideInInspector]
	public bool _BindErasers = true;

	// <summary>
	// _BindLockTime.
	// </summary>
	[UFToggleGroup( "LockTime" )]
	[UFRequireInstanceMethod( "LockTimeChanged" )]
	[HideInInspector]
	public bool _BindLockTime = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		// Resolves the same SaveGameController as the other save game views, so all of them
		// observe a single save state.
		return RequestViewModel( GameManager.Container.Resolve<SaveGameController>() );
	}

	// <summary>
	// Called when model's Level changed.
	// </summary>
	/// <param name="value">New value of the Level property.</param>
	public virtual void LevelChanged( int value ) {}

	// <summary>
	// Called when model's Erasers changed.
	// </summary>
	/// <param name="value">New value of the Erasers property.</param>
	public virtual void ErasersChanged( int value ) {}

	// <summary>
	// Called when model's LockTime changed.
	// </summary>
	/// <param name="value">New value of the LockTime property.</param>
	public virtual void LockTimeChanged( System.DateTime value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		// The three bindings are independent; each flag turns off only its own handler.
		if( _BindLevel )
		{
			ViewBindings.BindProperty( this, SaveGame._LevelProperty,
				LevelChanged, true );
		}

		if( _BindErasers )
		{
			ViewBindings.BindProperty( this, SaveGame._ErasersProperty,
				ErasersChanged, true );
		}

		// LockTime is bound as a System.DateTime, unlike the int counters, so overrides get a
		// timestamp rather than a count.
		if( _BindLockTime )
		{
			ViewBindings.BindProperty( this, SaveGame._LockTimeProperty,
				LockTimeChanged, true );
		}

	}
}
