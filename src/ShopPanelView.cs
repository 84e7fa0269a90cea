/*
 * Drives the shop panel. After binding, it waits frame by frame until the store reports ready,
 * then fills price labels from the store by product id and restores the liked and rated flags from
 * PlayerPrefs. Bought-state changes hide the matching special item and reflow the grid. RateGame
 * and LikeGame grant the configured hearts, record the action in PlayerPrefs, hide the entry and
 * open an external page.
 */
using Assets.LogoMania.Components.Scripts.Analytics;
using UnityEngine;
using System.Collections;

public class ShopPanelView : ShopPanelViewViewBase
{
    public ShopPriceLabels Labels;

    public GameObject NoAds;
    public GameObject QuickRespawn;
    public GameObject Rewardx2;

    public GameObject Like;
    public GameObject Rate;

    public GameObject Grid;
    /// <summary>
    /// Set in PreBind from the Grid object, then used by DisableOption, RateGame and LikeGame.
    /// </summary>
    UIGrid _grid;

    protected override void PreBind()
    {
        base.PreBind();

        _grid = Grid.GetComponent<UIGrid>();
    }

    #region Override methods
    public override void AfterBind()
    {
        base.AfterBind();
        StartCoroutine(WaitForInit());
    }

    IEnumerator WaitForInit()
    {
        // Polls once per frame. If the store never becomes ready, prices and flags are never
        // filled and the log repeats every frame.
        while (!Shop.Store.Ready)
        {
            DebugTools.Log("Waiting for Store");
            yield return null;
        }
        SetPrices();
        GetSpecialPurchases();
    }

    void SetPrices()
    {
        // Labels left unassigned are skipped by the null check in GetLabelPrice.
        GetLabelPrice(Labels.Pack0,          "com.peltara.logomania.pack0");
        GetLabelPrice(Labels.Pack1,          "com.peltara.logomania.pack1");
        GetLabelPrice(Labels.Pack2,          "com.peltara.logomania.pack2");
        GetLabelPrice(Labels.Pack3,          "com.peltara.logomania.pack3");
        GetLabelPrice(Labels.Pack4,          "com.peltara.logomania.pack4");
        GetLabelPrice(Labels.Pack5,          "com.peltara.logomania.pack5");
        GetLabelPrice(Labels.QuickRespawn,   "com.peltara.logomania.quickrespawn");
        GetLabelPrice(Labels.Rewardx2,       "com.peltara.logomania.rewardx2");
        GetLabelPrice(Labels.NoAds,          "com.peltara.logomania.removeads");
    }

    void GetSpecialPurchases()
    {
        // Reads the same PlayerPrefs keys that SettingsShopView checks and that RateGame and
        // LikeGame set.
        Shop.Liked = PlayerPrefs.GetInt("logomania_liked_1401", 0) == 1;
        Shop.Rated = PlayerPrefs.GetInt("logomania_rated_1620", 0) == 1;
    }

    void GetLabelPrice(UILabel label, string id)
    {
        if (label == null)
            return;
        
        label.text = Shop.Store.GetPrice(id);
    }

    void DisableOption(GameObject obj, bool disabled)
    {
        // The active state is the inverse of the bought flag, so a bought item is hidden.
        obj.SetActive(!disabled);
        _grid.repositionNow = true;
    }
    #endregion

    #region Override properties
    public override void NoAdsBoughtChanged(bool value){ base.NoAdsBoughtChanged(value); DisableOption(NoAds, value); }

    public override void QuickRespawnBoughtChanged(bool value){ base.QuickRespawnBoughtChanged(value); DisableOption(QuickRespawn, value); }

    public override void Rewardx2BoughtChanged(bool value){ base.Rewardx2BoughtChanged(value); DisableOption(Rewardx2, value); }

    #endregion

    public void RateGame()
    {
        var saveGame = GameManager.Container.Resolve<SaveGameViewModel>("SaveGame");
        var settings = GameManager.Container.Resolve<SettingsViewModel>("Settings");
        // The hearts come from the Settings value RateHearts, which SettingsOnlineLoadView loads
        // from the online config.
        saveGame.Lives += settings.RateHearts;
        Shop.Rated = true;
        // Stored so that GetSpecialPurchases and SettingsShopView's EnableLikeAndRate see the
        // reward as taken on later runs.
        PlayerPrefs.SetInt("logomania_rated_1620", 1);
        Rate.SetActive(false);
        _grid = Grid.GetComponent<UIGrid>();
        _grid.repositionNow = true;

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.peltara.logomania");
    }

    public void LikeGame()
    {
        var saveGame = GameManager.Container.Resolve<SaveGameViewModel>("SaveGame");
        var settings = GameManager.Container.Resolve<SettingsViewModel>("Settings");
        // The same pattern as RateGame, using LikeHearts and the liked key.
        saveGame.Lives += settings.LikeHearts;
        Application.OpenURL("https://social.example/logomania");
        Shop.Liked = true;
        PlayerPrefs.SetInt("logomania_liked_1401", 1);
        Like.SetActive(false);
        _grid.repositionNow = true;
    }
}
