using UnityEngine;

/// <summary>
/// A card's detail: how many the player has and what making or dismantling one costs and gives.
/// </summary>
public class DetailPopup : MonoBehaviour
{
	public static DetailPopup Inst;

	public UILabel LabelName;
	public UILabel LabelCount;
	public UILabel LabelMakePowder;
	public UILabel LabelDismantlePowder;
	public BoxCollider ButtonMake;
	public BoxCollider ButtonDismantle;

	ShardActionData ThisData;
	InvenCard ThisCard;
	bool PowderChanged;

	void Awake()
	{
		Inst = this;
		gameObject.SetActive(false);
	}

	public void OnOpen(ShardActionData data, InvenCard card)
	{
		ThisData = data;
		ThisCard = card;
		LabelName.text = card.ThisData.name;
		LabelCount.text = data.Count.ToString();
		LabelMakePowder.text = data.MakePowder.ToString();
		LabelDismantlePowder.text = data.DismantlePowder.ToString();
		ButtonMake.enabled = data.CanMake;
		ButtonDismantle.enabled = data.CanDismantle;
		gameObject.SetActive(true);
		// The powder a make or a dismantle spent or gave, reloaded once the detail has come: the web service's
		// proxy takes one unnamed request at a time.
		if (PowderChanged)
			MenuManager.Inst.RefreshItem();
		PowderChanged = false;
	}

	public void OnMake()
	{
		if (ThisData.CanMake)
			SOUWebService.Inst.CreateShard(ThisCard.ThisData.sn);
	}

	public void OnDismantle()
	{
		if (ThisData.CanDismantle)
			SOUWebService.Inst.DestroyShard(ThisCard.ThisData.sn);
	}

	/// <summary>One more copy: the inventory shows it and the detail is asked again.</summary>
	public void SucessCreate()
	{
		ThisCard.IncreaseInvenCount();
		InvenPanelManager.Inst.CountShard(ThisCard.ThisData.sn, 1);
		Refresh();
	}

	public void SucessDestroy()
	{
		ThisCard.SetDecreaseCountState(1);
		InvenPanelManager.Inst.CountShard(ThisCard.ThisData.sn, -1);
		Refresh();
	}

	void Refresh()
	{
		PowderChanged = true;
		SOUWebService.Inst.CheckShardAction(ThisCard);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
}
