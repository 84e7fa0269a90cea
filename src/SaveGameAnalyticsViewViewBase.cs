using UnityEngine;


// <summary>
// Class SaveGameAnalyticsViewViewBase.
// </summary>
public class SaveGameAnalyticsViewViewBase : SaveGameViewBase
{
	// <summary>
	// _BindLevel.
	// </summary>
	[UFToggleGroup( "Level" )]
	[UFRequireInstanceMethod( "LevelChanged" )]
	[HideInInspector]
	public bool _BindLevel = true;

	// <summary>
	// _BindLives.
	// </summary>
	[UFToggleGroup( "Lives" )]
	[UFRequireInstanceMethod( "LivesChanged" )]
	[HideInInspector]
	public bool _BindLives = true;

	// <summary>
	// _BindErasers.
	// </summary>
	[UFToggleGroup( "Erasers" )]
	[UFRequireInstanceMethod( "ErasersChanged" )]
	[HideInInspector]
	public bool _BindErasers = true;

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
	// Called when model's Lives changed.
	// </summary>
	/// <param name="value">New value of the Lives property.</param>
	public virtual void LivesChanged( int value ) {}

	// <summary>
	// Called when model's Erasers changed.
	// </summary>
	/// <param name="value">New value of the Erasers property.</param>
	public virtual void ErasersChanged( int value ) {}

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

		if( _BindLives )
		{
			ViewBindings.BindProperty( this, SaveGame._LivesProperty,
				LivesChanged, true );
		}

		if( _BindErasers )
		{
			ViewBindings.BindProperty( this, SaveGame._ErasersProperty,
				ErasersChanged, true );
		}

	}
}
