using UnityEngine;

/// <summary>
/// A booster pack's popup in the shop; tapping it makes its pack the one to buy.
/// </summary>
public class BoosterPopup : MonoBehaviour
{
	public ShopItemData ThisData;

	void OnClick()
	{
		ShopManager.Inst.SetBuyData(this);
	}
}
