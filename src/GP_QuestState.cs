/// <summary>
/// Quest states number one to six; the default value, zero, has no name.
/// </summary>
public enum GP_QuestState {
	
	STATE_UPCOMING = 1,
	STATE_OPEN = 2,
	STATE_ACCEPTED = 3,
	STATE_COMPLETED = 4,
	STATE_EXPIRED = 5,
	STATE_FAILED = 6
	
}
