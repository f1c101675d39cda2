using System;
using CardTypes;
using UnityEngine;

/// <summary>
/// A spell ("arcane") card: cost, targeting, drop and chain.
/// </summary>
public class MagicCard : Card
{
	public int CurCost;
	public bool isReverse;
	public bool IsToken;
	public KindType ThisType;
	public Vector3 ReturnPosition;
	public GameObject CardCover;
	public UISprite SpriteTargeting;

	public bool isArcaneActive { get { throw new NotImplementedException(); } }
	public bool IsBindProcessActive { get { throw new NotImplementedException(); } }

	public void Awake() { }

	public void SetData(CardData data, bool thisField) { throw new NotImplementedException(); }
	public void Reset(CardData data, bool thisField) { throw new NotImplementedException(); }
	public void InnerMagicReset(CardData data, bool thisField) { throw new NotImplementedException(); }
	public void SetCurCost(int cost) { throw new NotImplementedException(); }
	public void DecreaseCost(int value) { throw new NotImplementedException(); }
	public int GetUseCost() { throw new NotImplementedException(); }
	public void MagicDrop(Transform parent, Field field) { throw new NotImplementedException(); }
	public void Use() { throw new NotImplementedException(); }
	public void ReverseReposition() { throw new NotImplementedException(); }
	public void SetCardColor(Color color) { throw new NotImplementedException(); }
	public void SetThisSp(bool value) { throw new NotImplementedException(); }

	public void OnBindProcess() { throw new NotImplementedException(); }
	public void OnCancelBind() { throw new NotImplementedException(); }
}
