// A stand-in for the billing plug-in. It answers unpaid: billing is supported, the inventory holds
// nothing bought and every purchase fails. Nothing here reports a purchase that succeeded; the
// events are plain delegates so that a test's own call can raise one.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
	public class Options
	{
		public Dictionary<string, string> storeKeys = new Dictionary<string, string>();
	}

	public class Purchase
	{
		public string Sku;
	}

	public static class OpenIAB_Android
	{
		public const string STORE_GOOGLE = "com.google.play";
	}

	public static class OpenIAB
	{
		public static void mapSku(string sku, string storeName, string storeSku) => Debug.Log("Billing: " + sku + " mapped for " + storeName);

		public static void init(Options options)
		{
			Debug.Log("Billing: set up");
			OpenIABEventManager.billingSupportedEvent?.Invoke();
		}

		public static void queryInventory(string[] skus) => Debug.Log("Billing: nothing bought of " + string.Join(", ", skus));

		public static void purchaseProduct(string sku) => OpenIABEventManager.purchaseFailedEvent?.Invoke(-1, sku + " is not sold here");
	}

	public static class OpenIABEventManager
	{
		public static Action billingSupportedEvent;
		public static Action<string> billingNotSupportedEvent;
		public static Action<Purchase> purchaseSucceededEvent;
		public static Action<int, string> purchaseFailedEvent;
		public static Action<Purchase> consumePurchaseSucceededEvent;
		public static Action<string> consumePurchaseFailedEvent;
		public static Action<string> transactionRestoredEvent;
		public static Action restoreSucceededEvent;
		public static Action<string> restoreFailedEvent;
	}
}
