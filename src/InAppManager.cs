using System;

/// <summary>
/// In-app purchases.
/// </summary>
public class InAppManager
{
	public static Action<string> OnPurchasedComplete;

	public static void purchase(string productID)
	{
		throw new NotImplementedException();
	}
}
