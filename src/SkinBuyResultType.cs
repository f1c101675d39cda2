/// <summary>
/// Result of buying a skin, as the shop tells them apart (ShopManager.BuySkin: -1, 0, 1).
/// </summary>
public enum SkinBuyResultType
{
	Fail = -1,
	Sussess = 0,
	AlreadyHasSkin = 1
}
