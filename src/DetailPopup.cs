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

	/// <summary>One more copy: the inventory shows it, the powder is reloaded and the detail asked again.</summary>
	public void SucessCreate()
	{
		ThisCard.IncreaseInvenCount();
		Refresh();
	}

	public void SucessDestroy()
	{
		ThisCard.SetDecreaseCountState(1);
		Refresh();
	}

	void Refresh()
	{
		MenuManager.Inst.RefreshItem();
		SOUWebService.Inst.CheckShardAction(ThisCard);
	}

	public void Close()
	{
		gameObject.SetActive(false);
	}
}
