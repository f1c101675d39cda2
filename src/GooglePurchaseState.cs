/*
 * Names purchase states; zero, the default value, means PURCHASED.
 */
using UnityEngine;

public enum GooglePurchaseState
{
	PURCHASED = 0,
    CANCELED = 1,
    REFUNDED = 2
}
