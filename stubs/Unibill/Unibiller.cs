// Stand-in for the Unibill billing plug-in: products and prices come from Resources/unibillInventory.json
// ({ "product id": "localized price" }); no payment can be made here, so every purchase fails as
// unpaid and nothing counts as bought unless a test marks it with MarkPurchasedForTest.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

public enum UnibillState
{
	SUCCESS
}

public class PurchasableItem
{
	public string Id { get; internal set; }
	public string localizedPriceString { get; internal set; }
}

public class PurchaseEvent
{
	public PurchasableItem PurchasedItem { get; internal set; }
}

public static class Unibiller
{
	static readonly Dictionary<string, PurchasableItem> _items = new Dictionary<string, PurchasableItem>();
	static readonly Dictionary<string, int> _purchaseCounts = new Dictionary<string, int>();

	public static event Action<UnibillState> onBillerReady;
	public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
	public static event Action<PurchasableItem> onPurchaseFailed;
	public static event Action<PurchasableItem> onPurchaseCancelled;
	public static event Action<bool> onTransactionsRestored;

	static Unibiller()
	{
		Engine.OnReset += () =>
		{
			onBillerReady = null;
			onPurchaseCompleteEvent = null;
			onPurchaseFailed = null;
			onPurchaseCancelled = null;
			onTransactionsRestored = null;
			_purchaseCounts.Clear();
		};
	}

	public static void Initialise()
	{
		var inventory = (TextAsset)Resources.Load("unibillInventory");
		if (inventory == null)
			throw new InvalidOperationException("Resources/unibillInventory.json is missing");
		_items.Clear();
		foreach (var product in JsonConvert.DeserializeObject<Dictionary<string, string>>(inventory.text))
			_items[product.Key] = new PurchasableItem { Id = product.Key, localizedPriceString = product.Value };
		Console.WriteLine("[store] ready with " + _items.Count + " products");
		if (onBillerReady != null) onBillerReady(UnibillState.SUCCESS);
	}

	public static PurchasableItem GetPurchasableItemById(string id)
	{
		PurchasableItem item;
		return _items.TryGetValue(id, out item) ? item : null;
	}

	public static void initiatePurchase(string id)
	{
		Console.WriteLine("[store] purchase " + id + ": not paid");
		var item = GetPurchasableItemById(id) ?? new PurchasableItem { Id = id };
		if (onPurchaseFailed != null) onPurchaseFailed(item);
	}

	public static int GetPurchaseCount(string id)
	{
		int count;
		return _purchaseCounts.TryGetValue(id, out count) ? count : 0;
	}

	public static void restoreTransactions()
	{
		Console.WriteLine("[store] restore transactions");
		if (onTransactionsRestored != null) onTransactionsRestored(true);
	}

	/// <summary>For tests only (nothing in the game or the host calls it): counts one purchase of the product.</summary>
	public static void MarkPurchasedForTest(string id)
	{
		_purchaseCounts[id] = GetPurchaseCount(id) + 1;
	}
}
