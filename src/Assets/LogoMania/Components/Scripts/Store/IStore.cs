/*
 * Purchases go by product id and report their outcome through the onSuccess or onFailure callback;
 * RestorePurchases reports through its own callback.
 */
using System;

namespace Assets.LogoMania.Components.Scripts.Store
{
	/// <summary>
	/// In-app purchases.
	/// </summary>
	public interface IStore
	{
		bool Ready { get; }
		void Purchase(string id, Action onSuccess, Action onFailure);
		bool IsPurchased(string id);
		void StopPurchase();
		void RestorePurchases(Action onTransactionsRestored);
		string GetPrice(string id);
	}
}
