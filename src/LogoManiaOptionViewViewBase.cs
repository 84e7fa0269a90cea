using UnityEngine;


// <summary>
// Class LogoManiaOptionViewViewBase.
// </summary>
public class LogoManiaOptionViewViewBase : LogoManiaGameViewBase
{
	// <summary>
	// _BindStatus.
	// </summary>
	[UFToggleGroup( "Status" )]
	[UFRequireInstanceMethod( "StatusChanged" )]
	[HideInInspector]
	public bool _BindStatus = true;

	// <summary>
	// _BindName.
	// </summary>
	[UFToggleGroup( "Name" )]
	[UFRequireInstanceMethod( "NameChanged" )]
	[HideInInspector]
	public bool _BindName = true;

	// <summary>
	// _BindErasedOption.
	// </summary>
	[UFToggleGroup( "ErasedOption" )]
	[UFRequireInstanceMethod( "ErasedOptionChanged" )]
	[HideInInspector]
	public bool _BindErasedOption = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		// Each answer option view binds to the shared game controller; telling the options apart
		// is left to the subclass.
		return RequestViewModel( GameManager.Container.Resolve<LogoManiaGameController>() );
	}

	// <summary>
	// Called when model's Status changed.
	// </summary>
	/// <param name="value">New value of the Status property.</param>
	public virtual void StatusChanged( LogoManiaGameState value ) {}

	// <summary>
	// Called when model's Name changed.
	// </summary>
	/// <param name="value">New value of the Name property.</param>
	public virtual void NameChanged( string value ) {}

	// <summary>
	// Called when model's ErasedOption changed.
	// </summary>
	/// <param name="value">New value of the ErasedOption property.</param>
	public virtual void ErasedOptionChanged( int value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		// Status is bound before Name and ErasedOption, so during binding a subclass sees the
		// state first.
		if( _BindStatus )
		{
			ViewBindings.BindProperty( this, this.LogoManiaGame._StatusProperty,
				StatusChanged, true );
		}

		if( _BindName )
		{
			ViewBindings.BindProperty( this, this.LogoManiaGame._NameProperty,
				NameChanged, true );
		}

		// ErasedOption is an int and arrives through its own callback, apart from the name.
		if( _BindErasedOption )
		{
			ViewBindings.BindProperty( this, this.LogoManiaGame._ErasedOptionProperty,
				ErasedOptionChanged, true );
		}

	}
}
