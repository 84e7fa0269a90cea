using System;

/// <summary>
/// The price label of each store product in the shop panel.
/// </summary>
[Serializable]
public class ShopPriceLabels
{
	public UILabel Pack0;
	public UILabel Pack1;
	public UILabel Pack2;
	public UILabel Pack3;
	public UILabel Pack4;
	public UILabel Pack5;
	public UILabel QuickRespawn;
	public UILabel Rewardx2;
	public UILabel NoAds;
}
