// The shop panel that both the main menu and the game scene hold: the bomb count, the packs with their
// prices and contents, the no-ads, quick respawn and reward x2 options, like and rate, and restore.
// Each scene adds its own back button.
using UnityEngine;
using static LogoMania.Example.SceneKit;

namespace LogoMania.Example
{
	public static class ShopPanel
	{
		/// <summary>
		/// Returns the panel, and through grid hands back the grid that holds every buy, like and
		/// rate option; the bomb count label and the restore button sit on the panel itself.
		/// </summary>
		public static GameObject Build(string name, GameObject parent, out GameObject grid)
		{
			var panel = SceneKit.Panel(name, parent);
			Add<SaveGameEraserLabelView>(Label("BombCount", panel).gameObject);
			grid = Obj("Grid", panel);
			Add<UIGrid>(grid, g => g.cellHeight = 150);
			var view = Add<ShopPanelView>(panel);
			// Index i of this array is the callback of pack i, so the loop below needs all six
			// entries.
			var buys = new EventDelegate.Callback[] { view.ExecuteBuyPack0, view.ExecuteBuyPack1, view.ExecuteBuyPack2, view.ExecuteBuyPack3, view.ExecuteBuyPack4, view.ExecuteBuyPack5 };
			var prices = new UILabel[6];
			var products = new ShopProduct[6];
			// For i = 2 this makes Pack2Option, holding BuyPack2, Pack2Price, Pack2Hearts and
			// Pack2Bombs.
			for (int i = 0; i < 6; i++)
			{
				var option = Obj("Pack" + i + "Option", grid);
				Button("BuyPack" + i, option, buys[i]);
				prices[i] = Label("Pack" + i + "Price", option);
				// Pack 0 gets no bombs label, so its BombNumber stays null.
				products[i] = new ShopProduct
				{
					HeartNumber = Label("Pack" + i + "Hearts", option),
					BombNumber = i == 0 ? null : Label("Pack" + i + "Bombs", option)
				};
			}
			// The six pack prices go in here; the three Option calls below fill in the remaining
			// price labels through out.
			var labels = new ShopPriceLabels { Pack0 = prices[0], Pack1 = prices[1], Pack2 = prices[2], Pack3 = prices[3], Pack4 = prices[4], Pack5 = prices[5] };
			view.NoAds = Option(grid, "NoAds", view.ExecuteBuyNoAds, out labels.NoAds);
			view.QuickRespawn = Option(grid, "QuickRespawn", view.ExecuteBuyQuickRespawn, out labels.QuickRespawn);
			view.Rewardx2 = Option(grid, "Rewardx2", view.ExecuteBuyRewardX2, out labels.Rewardx2);
			view.Like = Obj("LikeOption", grid);
			Button("Like", view.Like, view.LikeGame);
			view.Rate = Obj("RateOption", grid);
			Button("Rate", view.Rate, view.RateGame);
			Button("Restore", panel, view.ExecuteRestorePurchases);
			view.Labels = labels;
			view.Grid = grid;
			// The callback reads view.Like and view.Rate, which are assigned above.
			Add<SettingsShopView>(grid, s =>
			{
				s.Pack0 = products[0];
				s.Pack1 = products[1];
				s.Pack2 = products[2];
				s.Pack3 = products[3];
				s.Pack4 = products[4];
				s.Pack5 = products[5];
				s.Like = view.Like;
				s.Rate = view.Rate;
			});
			return panel;
		}

		/// <summary>
		/// Builds one extra option: for NoAds, a NoAdsOption child of grid with a BuyNoAds button
		/// and a NoAdsPrice label, and that label comes back through price.
		/// </summary>
		static GameObject Option(GameObject grid, string name, EventDelegate.Callback buy, out UILabel price)
		{
			var option = Obj(name + "Option", grid);
			Button("Buy" + name, option, buy);
			price = Label(name + "Price", option);
			return option;
		}
	}
}
