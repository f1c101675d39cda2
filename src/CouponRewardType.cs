/// <summary>
/// What a coupon gives (the server's item types).
/// </summary>
public enum CouponRewardType
{
	Shard = 1,
	Gem = 2,
	Powder = 3
}
