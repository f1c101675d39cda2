using System;
using UnityEngine;

/// <summary>
/// The friends screen: friends, invitations and the post box.
/// </summary>
public class UIFriend : MonoBehaviour
{
	/// <summary>The post box's reusing grid.</summary>
	public class ReuseGrid : MonoBehaviour
	{
		public void RemoveItem(IReuseCellData data, bool isReposition) { throw new NotImplementedException(); }
	}

	public static UIFriend Inst;
	public ReuseGrid PostReuseGrid;

	void Awake()
	{
		Inst = this;
	}

	public void Open() { throw new NotImplementedException(); }
	public void FriendDelete(FriendItem item) { throw new NotImplementedException(); }
	public void InviteAccept(InviteItem item) { throw new NotImplementedException(); }
	public void InviteDeny(InviteItem item) { throw new NotImplementedException(); }
	public void UpdatePostItem() { throw new NotImplementedException(); }
}
