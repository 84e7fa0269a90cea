/*
 * Handles in-app purchases. On start and after a restore, it reads which permanent items are owned
 * into the shop view model. Each pack purchase reads its hearts and bombs from Settings, starts
 * the store purchase and grants them only in the success callback; the permanent items set their
 * flag there too. Purchase analytics and revenue tracking are sent right after the purchase call
 * starts, not from the callback.
 */
using strange.extensions.context.api;
using strange.extensions.injector.api;
using Assets.LogoMania.Components.Scripts.Store;
using Assets.LogoMania.Components.Scripts.Analytics;
using System.Collections.Generic;

public class ShopController : ShopControllerBase 
{
	[Inject]
	public IStore Store { get; set; }

	[Inject]
	public MainGameController MainGameController { get; set; }

	/// <summary>
	/// Resolved by the name under which LogoManiaGame registers its view model; OnBoughtPack casts
	/// it to MainGameViewModel.
	/// </summary>
	[Inject("LogoManiaGame")]
	public LogoManiaGameViewModel MainGame { get; set; }

	[Inject]
	public IAnalytics Analytics { get; set; }

	public ShopController()
	{
	}

    public override void InitializeShop(ShopViewModel shop)
	{
		GetPurchases(shop);
	}
	
	private void GetPurchases(ShopViewModel shop)
	{
		// QuickRespawnBought caps lock times in MainGameController.SetLockTime, and Rewardx2Bought
		// doubles roulette lives. All three flags are read from the store each time rather than
		// from the save.
		shop.NoAdsBought = Store.IsPurchased("com.peltara.logomania.removeads");
		shop.QuickRespawnBought = Store.IsPurchased("com.peltara.logomania.quickrespawn");
		shop.Rewardx2Bought = Store.IsPurchased("com.peltara.logomania.rewardx2");
	}

	private void AnalyticsPurchase(string id)
	{
		Dictionary<string, string> dictionary = new Dictionary<string, string>() {
			{"in-app_id", id}
		};
		Analytics.LogEvent("in-app_purchased", dictionary);
	}

    public override void BuyPack0(ShopViewModel shop) {
        base.BuyPack0(shop);
        // Hearts and bombs are read before the purchase and captured by the callback, so the grant
        // uses the values current when the purchase began.
        int lives = Settings.Pack0Hearts; 
        int bombs = Settings.Pack0Bombs;
        // OnFailure does nothing, so a failed or cancelled purchase leaves lives, bombs and flags
        // unchanged.
        Store.Purchase("com.peltara.logomania.pack0", 
            () => OnBoughtPack(lives, bombs), 
            OnFailure);
        AnalyticsPurchase("com.peltara.logomania.pack0");
        Adjust.trackRevenue(Settings.Pack0Price, "og80do");
    }

    public override void BuyPack1(ShopViewModel shop) {
        base.BuyPack1(shop);
        int lives = Settings.Pack1Hearts; 
        int bombs = Settings.Pack1Bombs;
        Store.Purchase("com.peltara.logomania.pack1", 
            () => OnBoughtPack(lives, bombs), 
            OnFailure);
        AnalyticsPurchase("com.peltara.logomania.pack1");
        Adjust.trackRevenue(Settings.Pack1Price, "n5ixav");
    }

    public override void BuyPack2(ShopViewModel shop) {
        base.BuyPack2(shop);
        int lives = Settings.Pack2Hearts; 
        int bombs = Settings.Pack2Bombs;
        Store.Purchase("com.peltara.logomania.pack2", 
            () => OnBoughtPack(lives, bombs), 
            OnFailure);
        AnalyticsPurchase("com.peltara.logomania.pack2");
        Adjust.trackRevenue(Settings.Pack2Price, "3tt3rx");
    }

    public override void BuyPack3(ShopViewModel shop) {
        base.BuyPack3(shop);
        int lives = Settings.Pack3Hearts; 
        int bombs = Settings.Pack3Bombs;
        Store.Purchase("com.peltara.logomania.pack3", 
            () => OnBoughtPack(lives, bombs), 
            OnFailure);
        AnalyticsPurchase("com.peltara.logomania.pack3");
        Adjust.trackRevenue(Settings.Pack3Price, "q9nm9x");
    }

    public override void BuyPack4(ShopViewModel shop) {
        base.BuyPack4(shop);
        int lives = Settings.Pack4Hearts; 
        int bombs = Settings.Pack4Bombs;
        Store.Purchase("com.peltara.logomania.pack4", 
            () => OnBoughtPack(lives, bombs), 
            OnFailure);
        AnalyticsPurchase("com.peltara.logomania.pack4");
        Adjust.trackRevenue(Settings.Pack4Price, "nkkkw9");
    }

    public override void BuyPack5(ShopViewModel shop) {
        base.BuyPack5(shop);
        int lives = Settings.Pack5Hearts; 
        int bombs = Settings.Pack5Bombs;
        Store.Purchase("com.peltara.logomania.pack5", 
            () => OnBoughtPack(lives, bombs), 
            OnFailure);
        AnalyticsPurchase("com.peltara.logomania.pack5");
        Adjust.trackRevenue(Settings.Pack5Price, "ksum06");
    }

    /// <summary>
    /// Bombs are added directly. Lives go through AddLives when the controller is injected, so a
    /// locked game is unlocked and returns to Playing; otherwise they are only added to the save.
    /// </summary>
    private void OnBoughtPack(int lives, int bombs) {
        SaveGame.Erasers += bombs;
        if (MainGameController != null) {
            MainGameController.AddLives((MainGameViewModel)MainGame, lives);
        } else {
            SaveGame.Lives += lives;
        }
        Analytics.LogEvent("lives_added",
            new Dictionary<string, string> {
                { "newLives", lives.ToString() }
            });
        Analytics.LogEvent("bomb_added",
            new Dictionary<string, string> {
                { "bombs", bombs.ToString() }
            });
    }

    public override void BuyNoAds(ShopViewModel shop) {
        base.BuyNoAds(shop);
        // Only the view-model flag is set here; the store is queried again on the next start or
        // restore.
        Store.Purchase("com.peltara.logomania.removeads", () => {
            shop.NoAdsBought = true;
        },
        OnFailure);
        AnalyticsPurchase("com.peltara.logomania.removeads");
        Adjust.trackRevenue(Settings.RemoveAdsPrice, "hsqdsr");
    }

    public override void BuyQuickRespawn(ShopViewModel shop) {
        base.BuyQuickRespawn(shop);
        Store.Purchase("com.peltara.logomania.quickrespawn", () => {
            shop.QuickRespawnBought = true;
        },
            OnFailure);
        AnalyticsPurchase("com.peltara.logomania.quickrespawn");
        Adjust.trackRevenue(Settings.QuickRespawnPrice, "em2cla");
    }

    public override void BuyRewardX2(ShopViewModel shop) {
        base.BuyRewardX2(shop);
        Store.Purchase("com.peltara.logomania.rewardx2", () => {
            shop.Rewardx2Bought = true;
        },
            OnFailure);
        AnalyticsPurchase("com.peltara.logomania.rewardx2");
        Adjust.trackRevenue(Settings.RewardX2Price, "q283gr");
    }

    public override void RestorePurchases(ShopViewModel shop) {
		base.RestorePurchases(shop);

		// When the store finishes restoring, GetPurchases re-reads the ownership flags.
		Store.RestorePurchases(() => OnTransactionsRestored(shop));
    }

    void OnFailure() {
        
    }

	void OnTransactionsRestored(ShopViewModel shop) {
		GetPurchases(shop);
	}
}
