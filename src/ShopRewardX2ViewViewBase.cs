using UnityEngine;


// <summary>
// Class ShopRewardX2ViewViewBase.
// </summary>
public class ShopRewardX2ViewViewBase : ShopViewBase
{
	// <summary>
	// _BindRewardx2Bought.
	// </summary>
	[UFToggleGroup( "Rewardx2Bought" )]
	[UFRequireInstanceMethod( "Rewardx2BoughtChanged" )]
	[HideInInspector]
	public bool _BindRewardx2Bought = true;

	// <summary>
	// CreateModel.
	// </summary>
	// <returns>ViewModel.</returns>
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<ShopController>() );
	}

	// <summary>
	// Called when model's Rewardx2Bought changed.
	// </summary>
	/// <param name="value">New value of the Rewardx2Bought property.</param>
	public virtual void Rewardx2BoughtChanged( bool value ) {}

	// <summary>
	// Binds the view to the model.
	// </summary>
	public override void Bind()
	{
		base.Bind();

		if( _BindRewardx2Bought )
		{
			ViewBindings.BindProperty( this, this.Shop._Rewardx2BoughtProperty,
				Rewardx2BoughtChanged, true );
		}

	}
}
