/// <summary>
/// Achievements.
/// </summary>
public class Achievement
{
	public enum SortType
	{
		LOCK,
		UNLOCK,
		OPEN
	}
}
