// Stand-in for the TorlaRa in-app purchase plugin and its store, which is not rebuilt. It answers
// unpaid: a purchase is logged and nothing is called back. Only a test's own call of Pay
// completes a pending purchase and calls the listener's PurchaseSuccessful.
using System.Collections.Generic;
using UnityEngine;

namespace TorlaRa
{
	public static class AndroidInAppPurchases
	{
		static readonly Dictionary<string, IinAppPurchaseEvents> pending = new Dictionary<string, IinAppPurchaseEvents>();
		static readonly List<string> owned = new List<string>();
		static AndroidInAppPurchases() { Engine.Resetting += () => { pending.Clear(); owned.Clear(); }; }

		public static void PurchaseItem(string id, IinAppPurchaseEvents listener)
		{
			Debug.Log("AndroidInAppPurchases.PurchaseItem " + id);
			pending[id] = listener;
		}

		/// <summary>Calls PurchaseSuccessful(id) for each item that has been paid for.</summary>
		public static void RestorePurchases(IinAppPurchaseEvents listener)
		{
			Debug.Log("AndroidInAppPurchases.RestorePurchases");
			foreach (string id in owned.ToArray()) listener.PurchaseSuccessful(id);
		}

		/// <summary>For tests only: the store takes payment for the pending purchase of id.</summary>
		public static void Pay(string id)
		{
			IinAppPurchaseEvents listener = pending[id];
			pending.Remove(id);
			owned.Add(id);
			listener.PurchaseSuccessful(id);
		}
	}
}
