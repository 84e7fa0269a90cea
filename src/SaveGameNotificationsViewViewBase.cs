using UnityEngine;


// <summary>
// Class SaveGameNotificationsViewViewBase.
// </summary>
public class SaveGameNotificationsViewViewBase : SaveGameViewBase
{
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
		return RequestViewModel( GameManager.Container.Resolve<SaveGameController>() );
	}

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

		if( _BindLockTime )
		{
			ViewBindings.BindProperty( this, SaveGame._LockTimeProperty,
				LockTimeChanged, true );
		}

	}
}
