/*
 * Shows the shop pack amounts and the like and rate offers from the settings values. Each pack
 * hearts or bombs change handler writes the value as a "+N" label into that pack's ShopProduct. A
 * change of DisableOverVersion decides whether the Like and Rate objects show, and the UIGrid is
 * then told to reposition.
 */
using UnityEngine;

public class SettingsShopView : SettingsShopViewViewBase
{
    public ShopProduct Pack0;
    public ShopProduct Pack1;
    public ShopProduct Pack2;
    public ShopProduct Pack3;
    public ShopProduct Pack4;
    public ShopProduct Pack5;
    public GameObject Like;
    public GameObject Rate;
    /// <summary>
    /// Fetched in Awake from this same GameObject; EnableLikeAndRate relies on it.
    /// </summary>
    UIGrid _grid;

    /// <summary>
    /// Compared with DisableOverVersion. With 1620 here, a config value of 1620 or less hides like
    /// and rate, and 1621 or more shows them.
    /// </summary>
    int Version = 1620;

    public override void Awake()
    {
        base.Awake();
        _grid = GetComponent<UIGrid>();
    }

    void EnableLikeAndRate(bool enable)
    {
        DebugTools.Log("EnableLikeAndRate: {0}", enable);
        Like.SetActive(enable);
        Rate.SetActive(enable);
        // Even when enabled, an entry stays hidden once its PlayerPrefs flag is 1; ShopPanelView
        // sets these same keys when the player likes or rates.
        if (PlayerPrefs.GetInt("logomania_liked_1401", 0) == 1)
            Like.SetActive(false);
        if (PlayerPrefs.GetInt("logomania_rated_1620", 0) == 1)
            Rate.SetActive(false);

        // Requests a reposition so the grid lays out again after children were shown or hidden.
        _grid.repositionNow = true;
    }

    public override void DisableOverVersionChanged(int value)
    {
        base.DisableOverVersionChanged(value);
        // For example, a value of 1600 gives 1620 >= 1600, so both entries are disabled.
        if (Version >= value)
            EnableLikeAndRate(false);
        else
            EnableLikeAndRate(true);
    }
        

    void ChangeLabel(UILabel label, int value)
    {
        // For example, a value of 3 shows "+3".
        label.text = string.Format("+{0}", value);
    }

    #region Props
    public override void Pack0HeartsChanged(int value)
    {
        // Each override calls the base handler first, then updates its pack's label.
        base.Pack0HeartsChanged(value);
        ChangeLabel(Pack0.HeartNumber, value);
    }

    public override void Pack1HeartsChanged(int value)
    {
        base.Pack1HeartsChanged(value);
        ChangeLabel(Pack1.HeartNumber, value);
    }

    public override void Pack1BombsChanged(int value)
    {
        base.Pack1BombsChanged(value);
        ChangeLabel(Pack1.BombNumber, value);
    }

    public override void Pack2HeartsChanged(int value)
    {
        base.Pack2HeartsChanged(value);
        ChangeLabel(Pack2.HeartNumber, value);
    }

    public override void Pack2BombsChanged(int value)
    {
        base.Pack2BombsChanged(value);
        ChangeLabel(Pack2.BombNumber, value);
    }

    public override void Pack3HeartsChanged(int value)
    {
        base.Pack3HeartsChanged(value);
        ChangeLabel(Pack3.HeartNumber, value);
    }

    public override void Pack3BombsChanged(int value)
    {
        base.Pack3BombsChanged(value);
        ChangeLabel(Pack3.BombNumber, value);
    }

    public override void Pack4HeartsChanged(int value)
    {
        base.Pack4HeartsChanged(value);
        ChangeLabel(Pack4.HeartNumber, value);
    }

    public override void Pack4BombsChanged(int value)
    {
        base.Pack4BombsChanged(value);
        ChangeLabel(Pack4.BombNumber, value);
    }

    public override void Pack5HeartsChanged(int value)
    {
        base.Pack5HeartsChanged(value);
        ChangeLabel(Pack5.HeartNumber, value);
    }

    public override void Pack5BombsChanged(int value)
    {
        base.Pack5BombsChanged(value);
        ChangeLabel(Pack5.BombNumber, value);
    }
    #endregion
}
