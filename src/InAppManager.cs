// Stand-in for the in-app billing plug-in the shop buys gems through. There is no store here: a
// purchase is logged and never paid, so OnPurchasedComplete is never raised by it (only a test's
// own call may raise it, as a paid purchase would).
using System;
using UnityEngine;

public class InAppManager
{
	public static Action<string> OnPurchasedComplete;

	public static void purchase(string productID)
	{
		Debug.Log("purchase " + productID + ": not paid");
	}
}
