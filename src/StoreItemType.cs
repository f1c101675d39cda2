/// <summary>
/// Kinds of shop items.
/// </summary>
public enum StoreItemType
{
	NewBooster = 0,
	Skin = 1,
	Gem = 2
}
