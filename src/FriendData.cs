/// <summary>
/// A friend or invitation row.
/// </summary>
public struct FriendData
{
	public int ID;
	public long UserID;
	public long FriendID;
	public string NickName;
	public int ProfileIcon;
	public UserData.State State;
}
