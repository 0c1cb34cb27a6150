/*
 * Declares a public one-method contract, PurchaseSuccessful, which is given a SKU string.
 */
using UnityEngine;

namespace TorlaRa
{
	public interface IinAppPurchaseEvents
	{
		void PurchaseSuccessful(string SKU);
	}
}
