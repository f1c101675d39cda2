using UnityEngine;

/// <summary>
/// A booster pack's popup in the shop.
/// </summary>
public class BoosterPopup : MonoBehaviour
{
	public ShopItemData ThisData;
}
