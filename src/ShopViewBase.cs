/*
 * Base view for the Shop view model. It names its default identifier and type, gets a view model
 * from the ShopController in the global container, and seeds five purchase and social flags from
 * hidden inspector fields. Each button call is forwarded to one command on the bound Shop view
 * model.
 */
using UnityEngine;
using UniRx;

[DiagramInfo("LogoManiaProjectRepository")]
public abstract class ShopViewBase : ViewBase
{   
    [HideInInspector]
    [UFGroup("View Model Properties")]
	public bool _Rewardx2Bought;
	
    [HideInInspector]
    [UFGroup("View Model Properties")]
	public bool _QuickRespawnBought;
	
    [HideInInspector]
    [UFGroup("View Model Properties")]
	public bool _NoAdsBought;
	
    [HideInInspector]
    [UFGroup("View Model Properties")]
	public bool _Liked;
	
    [HideInInspector]
    [UFGroup("View Model Properties")]
	public bool _Rated;
	
	public override string DefaultIdentifier
	{
		get
		{
			// This is the same name LogoManiaGameBase registers its Shop view model under.
			return "Shop";
		}
	}
	
	public override System.Type ViewModelType
	{
		get
		{
			return typeof(ShopViewModel);
		}
	}

    public ShopViewModel Shop
	{
		get
		{
			// Every Execute method reads this cast, so none of them works until a ShopViewModel is
			// bound.
			return (ShopViewModel)this.ViewModelObject;
		}
		set
		{
			this.ViewModelObject = value;
		}
	}

    public override ViewModel CreateModel()
	{
		return RequestViewModel(GameManager.Container.Resolve<ShopController>());
	}
	
	/// <summary>
	/// The five flags start false unless set in the inspector, since bool fields default to false.
	/// Each flag is copied to the view model property of the same name.
	/// </summary>
	protected override void InitializeViewModel(ViewModel viewModel)
    {
        var viewModelData = (ShopViewModel)viewModel;
        viewModelData.Rewardx2Bought = _Rewardx2Bought;
		viewModelData.QuickRespawnBought = _QuickRespawnBought;
		viewModelData.NoAdsBought = _NoAdsBought;
		viewModelData.Liked = _Liked;
		viewModelData.Rated = _Rated;
	}

    [UFGroup("Commands")]
    public virtual void ExecuteBuyNoAds()
    {
        this.ExecuteCommand(Shop.BuyNoAds);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteBuyQuickRespawn()
    {
        this.ExecuteCommand(Shop.BuyQuickRespawn);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteBuyRewardX2()
    {
        this.ExecuteCommand(Shop.BuyRewardX2);
    }
    
    /// <summary>
    /// BuyPack0 to BuyPack5 are six separate commands, each sent without an argument.
    /// </summary>
    [UFGroup("Commands")]
    public virtual void ExecuteBuyPack0()
    {
        this.ExecuteCommand(Shop.BuyPack0);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteBuyPack1()
    {
        this.ExecuteCommand(Shop.BuyPack1);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteBuyPack2()
    {
        this.ExecuteCommand(Shop.BuyPack2);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteBuyPack3()
    {
        this.ExecuteCommand(Shop.BuyPack3);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteBuyPack4()
    {
        this.ExecuteCommand(Shop.BuyPack4);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteBuyPack5()
    {
        this.ExecuteCommand(Shop.BuyPack5);
    }
    
    [UFGroup("Commands")]
    public virtual void ExecuteRestorePurchases()
    {
        this.ExecuteCommand(Shop.RestorePurchases);
    }
}
