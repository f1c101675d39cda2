/// <summary>
/// Result codes of the game server's calls.
/// </summary>
public enum ExceptionCode
{
	Success = 0,
	Failed_UserDeck_SameDeckName = 3001,
	Failed_UserDeck_OverLegend = 3002,
	Failed_UseShard_FromDeck = 3003,
	Failed_UseShard_IsEssential = 3004,
	Failed_UserRank_InPlacement = 3005,
	Failed_UserRank_CheckTime = 3006
}
