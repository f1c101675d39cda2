using System.Linq;
using CardTypes;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// A spell ("arcane") card: cost, drop on a spell field (set face down, isReverse) and use in the
/// chain.
/// </summary>
public class MagicCard : Card
{
	public int CurCost;
	public bool isReverse;
	public KindType ThisType = KindType.Magic;
	// Where the card rests (its field, for a set card) and returns to.
	public Vector3 ReturnPosition;
	public UISprite SpriteTargeting;

	/// <summary>The card is in the spell chain.</summary>
	public bool isArcaneActive
	{
		get { return ArcaneManager.Inst != null && ArcaneManager.Inst.ChainCardList.Any(a => a.attacker == this); }
	}

	public void Awake()
	{
		ReturnPosition = CachedTransform.position;
	}

	public void SetData(CardData data, bool thisField)
	{
		ThisField = thisField;
		ThisData = data;
	}

	protected override void OnSetData()
	{
		CurCost = ThisData.cost;
		isReverse = false;
		if (SpriteImg != null)
			SpriteImg.spriteName = ThisData.sn.ToString();
	}

	/// <summary>Shows the card afresh, face up and full size.</summary>
	public void Reset(CardData data, bool thisField)
	{
		cachedGameObject.SetActive(true);
		CachedTransform.localScale = Vector3.one;
		InnerMagicReset(data, thisField);
	}

	public void InnerMagicReset(CardData data, bool thisField)
	{
		SetData(data, thisField);
		if (CardCover != null)
			CardCover.SetActive(false);
	}

	public void SetCurCost(int cost)
	{
		CurCost = cost;
	}

	public void DecreaseCost(int value)
	{
		CurCost -= value;
	}

	/// <summary>What casting the card costs now (a set card paid part of it when it was set).</summary>
	public int GetUseCost()
	{
		return CurCost;
	}

	/// <summary>Sets the card on a spell field: out of the hand, resting there; the other player's face down.</summary>
	public void MagicDrop(Transform parent, Field field)
	{
		CachedTransform.SetParent(parent, true);
		CachedTransform.position = new Vector3(field.thisTransform.position.x, field.thisTransform.position.y, CachedTransform.position.z);
		ReturnPosition = CachedTransform.position;
		ThisIndex = field.ThisIndex;
		ThisField = field.ThisUser;
		IsHand = false;
		thisCollider.enabled = ThisField;
		if (CardCover != null)
			CardCover.SetActive(!ThisField);
		OnBindProcess();
	}

	/// <summary>The cast card joins the chain's row of cards, face up.</summary>
	public void Use()
	{
		IsHand = false;
		if (CardCover != null)
			CardCover.SetActive(false);
		if (SpriteTargeting != null)
			SpriteTargeting.cachedGameObject.SetActive(false);
		CachedTransform.SetParent(ArcaneManager.Inst.ArcaneListGrid.transform, true);
		CachedTransform.localScale = ArcaneManager.Inst.ChainCardScale;
		thisCollider.enabled = true;
		ArcaneManager.Inst.ArcaneListGrid.Reposition();
	}

	public void ReverseReposition()
	{
		CachedTransform.DOMove(ReturnPosition, 0.2f);
	}

	public void SetCardColor(Color color)
	{
		if (SpriteImg != null)
			SpriteImg.color = color;
	}
}
