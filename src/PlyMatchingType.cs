/// <summary>
/// Kinds of battle matching.
/// </summary>
public enum PlyMatchingType
{
	Normal = 1,
	Rank = 2,
	Event = 3,
	FriendBattle = 4
}
