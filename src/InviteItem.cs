/*
 * Shows a friend invite with the nickname in a localized message, and passes accept or deny to
 * UIFriend.
 */
using UnityEngine;

public class InviteItem : UIBaseFriendItem {
	public FriendData Data;

	public void SetData(int index, FriendData data) {
		this.Data = data;
		this.IndexID = index;

		this.Title.text = string.Format( LocalizeManager.GetData("FRIEND_INVITE_INFO"), Data.NickName);
	}

	public void OnPositive() {
    UIFriend.Inst.InviteAccept(this);
	}

	public void OnNegative() {
		UIFriend.Inst.InviteDeny(this);
	}
}
