// Stand-in for Prime31's Google in-app billing plug-in (a billing service is not rebuilt): billing is
// supported, the inventory lists what is owned, and a purchase is always refused: nothing is paid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prime31 {

	public static class GoogleIAB {
		/// <summary>Products on the player's account. The stand-in never adds one; only a test's own call may.</summary>
		public static readonly List<string> ownedProducts = new List<string>();

		public static void init(string publicKey) {
			PluginAnswer.Later(() => PluginAnswer.Raise(GoogleIABManager.billingSupportedEvent));
		}

		public static void queryInventory(string[] skus) {
			List<GooglePurchase> compras = skus.Where(ownedProducts.Contains).Select(s => new GooglePurchase { productId = s }).ToList();
			List<GoogleSkuInfo> info = skus.Select(s => new GoogleSkuInfo { productId = s, title = s, description = s, price = "" }).ToList();
			PluginAnswer.Later(() => PluginAnswer.Raise(GoogleIABManager.queryInventorySucceededEvent, compras, info));
		}

		public static void purchaseProduct(string sku) {
			// 1 is the store's "user canceled" response.
			PluginAnswer.Later(() => PluginAnswer.Raise(GoogleIABManager.purchaseFailedEvent, "unpaid: the billing stand-in takes no payment", 1));
		}
	}

	public static class GoogleIABManager {
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent, queryInventoryFailedEvent;
		public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static Action<GooglePurchase> purchaseSucceededEvent;
		public static Action<string, int> purchaseFailedEvent;
	}

	public class GooglePurchase {
		public string productId;
		public override string ToString() { return productId; }
	}

	public class GoogleSkuInfo {
		public string productId, title, description, price;
	}
}
