/// <summary>
/// Result of buying a skin (the server's result codes).
/// </summary>
public enum SkinBuyResultType
{
	Sussess = 0,
	Fail = 1001,
	AlreadyHasSkin = 2005
}
