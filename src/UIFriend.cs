using System.Collections.Generic;
using UniRx;
using UnityEngine;

/// <summary>
/// The friends screen: friends, invitations and the post box. The screen is FriendPanel; this
/// object stays active, so others (BasicPopup's alerts) run their coroutines on it.
/// </summary>
public class UIFriend : MonoBehaviour
{
	public static UIFriend Inst;

	public UIPanel FriendPanel;
	public UIGrid FriendGrid;
	public GameObject FriendItemPrefab;
	public UIGrid InviteGrid;
	public GameObject InviteItemPrefab;
	public UIReuseGrid PostReuseGrid;

	void Awake()
	{
		Inst = this;
	}

	/// <summary>Shows the screen with the friends and invitations from the server, then the post box once it has loaded.</summary>
	public void Open()
	{
		FriendPanel.cachedGameObject.SetActive(true);
		UpdateFriendItem();
		UpdateInviteItem();
		SOUWebService.Inst.GetPostData().Subscribe();
	}

	public void Close()
	{
		FriendPanel.cachedGameObject.SetActive(false);
	}

	public void UpdateFriendItem()
	{
		List<FriendData> list = SOUWebService.Inst.GetFriendList();
		ClearGrid(FriendGrid);
		for (int i = 0; i < list.Count; i++)
			NGUITools.AddChild(FriendGrid.cachedGameObject, FriendItemPrefab).GetComponent<FriendItem>().SetData(i, list[i]);
		FriendGrid.Reposition();
	}

	public void UpdateInviteItem()
	{
		List<FriendData> list = SOUWebService.Inst.GetInviteList();
		ClearGrid(InviteGrid);
		for (int i = 0; i < list.Count; i++)
			NGUITools.AddChild(InviteGrid.cachedGameObject, InviteItemPrefab).GetComponent<InviteItem>().SetData(i, list[i]);
		InviteGrid.Reposition();
	}

	/// <summary>The post box shows the gifts SOUWebService has cached.</summary>
	public void UpdatePostItem()
	{
		PostReuseGrid.ClearItem();
		foreach (ReuseSOUPostData data in SOUWebService.Inst.CachingPostDataList.Values)
			PostReuseGrid.AddItem(data, false);
		PostReuseGrid.UpdateAllCellData();
	}

	public void FriendDelete(FriendItem item)
	{
		if (SOUWebService.Inst.DeleteFriend(item.ThisData))
			RemoveRow(FriendGrid, item.gameObject);
	}

	public void InviteAccept(InviteItem item)
	{
		SOUWebService.Inst.InviteAccept(item.Data.ID);
		RemoveRow(InviteGrid, item.gameObject);
		UpdateFriendItem();
	}

	public void InviteDeny(InviteItem item)
	{
		SOUWebService.Inst.InviteDeny(item.Data.ID);
		RemoveRow(InviteGrid, item.gameObject);
	}

	// A row leaves the layout at once; the object goes at the frame's end.
	static void RemoveRow(UIGrid grid, GameObject row)
	{
		row.SetActive(false);
		Destroy(row);
		grid.Reposition();
	}

	static void ClearGrid(UIGrid grid)
	{
		foreach (Transform row in grid.cachedTransform)
			RemoveRow(grid, row.gameObject);
	}
}
