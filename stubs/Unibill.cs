// Stand-in for the Unibill in-app store plug-in: the biller is ready at once, and it answers unpaid: a purchase
// never completes and nothing is granted, unless a test itself switches Unibill.Store.paid on.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum UnibillState { SUCCESS }

public class PurchasableItem
{
	public string Id;
	public string name;
}

public static class Unibiller
{
	static Dictionary<string, int> purchases = new Dictionary<string, int> ();
	public static event Action<UnibillState> onBillerReady;
	public static event Action<bool> onTransactionsRestored;
	public static event Action<PurchasableItem> onPurchaseComplete;

	public static void Initialise ()
	{
		if (onBillerReady != null)
			onBillerReady (UnibillState.SUCCESS);
	}

	public static void initiatePurchase (string id)
	{
		if (!Unibill.Store.paid) {
			Player.Print ("Store: purchase of " + id + " not completed (unpaid)");
			return;
		}
		Player.Print ("Store: purchased " + id);
		purchases [id] = GetPurchaseCount (id) + 1;
		if (onPurchaseComplete != null)
			onPurchaseComplete (new PurchasableItem { Id = id, name = id });
	}

	static int GetPurchaseCount (string id) { int n; return purchases.TryGetValue (id, out n) ? n : 0; }
	public static int GetPurchaseCount (PurchasableItem item) { return GetPurchaseCount (item.Id); }
}

namespace Unibill
{
	public static class Store
	{
		// Only a test's own call sets it.
		public static bool paid;
	}
}
