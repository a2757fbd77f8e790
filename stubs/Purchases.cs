// Stand-in for the store's billing: no payment can be made here, so every purchase is declined and nothing is granted.
using UnityEngine;

public static class Purchases {
	public static void PurchaseItem (string sku) { Engine.Say ("Purchase of " + sku + " declined"); }
}
