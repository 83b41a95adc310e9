// Stand-in for the Prime31 Google billing (GoogleIAB) and AdMob (AdMobAndroid) plugins: a plain
// stand-in with no store and no ad network behind it. Billing answers unpaid: nothing is owned
// unless a test's own call adds it to GoogleIAB.owned, and every purchase fails.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;

		public override string ToString()
		{
			return productId;
		}
	}

	public class GoogleSkuInfo
	{
		public string productId;

		public override string ToString()
		{
			return productId;
		}
	}

	public static class GoogleIABManager
	{
		// Nothing can be paid and the inventory always answers, so two events are never raised.
#pragma warning disable 67, 414
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
#pragma warning restore 67, 414
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;

		internal static void PurchaseFailed(string error, int response)
		{
			if (purchaseFailedEvent != null)
			{
				purchaseFailedEvent(error, response);
			}
		}

		internal static void QueryInventorySucceeded(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
		{
			if (queryInventorySucceededEvent != null)
			{
				queryInventorySucceededEvent(purchases, skus);
			}
		}

		internal static void Clear()
		{
			purchaseSucceededEvent = null;
			purchaseFailedEvent = null;
			queryInventorySucceededEvent = null;
			queryInventoryFailedEvent = null;
		}
	}

	public static class GoogleIAB
	{
		/// <summary>
		/// Products owned; only tests add to it.
		/// </summary>
		internal static readonly HashSet<string> owned = new HashSet<string>();

		public static void init(string publicKey)
		{
		}

		/// <summary>
		/// Answers at once with the products owned and a sku entry for each one asked.
		/// </summary>
		public static void queryInventory(string[] skus)
		{
			GoogleIABManager.QueryInventorySucceeded(
				owned.Select(id => new GooglePurchase { productId = id }).ToList(),
				skus.Select(id => new GoogleSkuInfo { productId = id }).ToList());
		}

		/// <summary>
		/// Never paid: always fails.
		/// </summary>
		public static void purchaseProduct(string sku)
		{
			GoogleIABManager.PurchaseFailed("not paid: " + sku, 1);
		}
	}

	public static class AdMobAndroid
	{
		internal static bool ready;

		public static void requestInterstital(string adUnitId)
		{
			ready = true;
			Debug.Log("ad: interstitial requested");
		}

		public static bool isInterstitalReady()
		{
			return ready;
		}

		public static void displayInterstital()
		{
			ready = false;
			Debug.Log("ad: interstitial shown");
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			IEnumerable list = obj as IEnumerable;
			Debug.Log(list == null ? obj : "[" + string.Join(", ", list.Cast<object>()) + "]");
		}
	}
}
