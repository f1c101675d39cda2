using System;
using CardTypes;
using UnityEngine;

/// <summary>
/// A board slot holding a unit or a spell card.
/// </summary>
public class Field : MonoBehaviour
{
	[NonSerialized]
	public MagicCard CurMagicCard;
	public bool IsBlock;
	public bool IsUse;
	// true: the bottom (player's) side
	public bool ThisUser;
	public int ThisIndex;
	// Shown while the slot is blocked (SetBlock), and while a card may be dropped here (SetHighlight).
	public GameObject BlockSprite;
	public GameObject Highlight;

	UnitCard _CurUnitCard;
	/// <summary>
	/// The unit on this slot. FieldManager's [row, col] table of the side follows every change
	/// (row = index % 2, col = index / 2), whoever places or removes the unit.
	/// </summary>
	public UnitCard CurUnitCard
	{
		get { return _CurUnitCard; }
		set
		{
			_CurUnitCard = value;
			if (IsIn(FieldManager.Inst == null ? null : FieldManager.Inst.GetUseField(ThisUser)))
				(ThisUser ? FieldManager.Inst.BottomOFFieldUnit : FieldManager.Inst.TopOFFieldUnit)[ThisIndex % 2, ThisIndex / 2] = value;
		}
	}

	public Card CurCard { get { return CurUnitCard != null ? (Card)CurUnitCard : CurMagicCard; } }

	Transform _thisTransform;
	public Transform thisTransform { get { return _thisTransform ?? (_thisTransform = transform); } }
	public Collider cachedCollider { get { return GetComponent<Collider>(); } }

	public void Awake()
	{
		_thisTransform = transform;
	}

	bool IsIn(Field[] fields)
	{
		return fields != null && Array.IndexOf(fields, this) >= 0;
	}

	public void SetBlock(bool value)
	{
		IsBlock = value;
		if (BlockSprite != null)
			BlockSprite.SetActive(value);
	}

	public void SetHighlight(bool value)
	{
		if (Highlight != null)
			Highlight.SetActive(value);
	}

	/// <summary>The bottom player's unit card may be dropped here: a free, open unit slot of its side.</summary>
	public bool UnitDropCheck(KindType kind)
	{
		return kind == KindType.Unit && ThisUser && CurUnitCard == null && !IsBlock && IsIn(FieldManager.Inst.GetUseField(ThisUser));
	}

	/// <summary>The bottom player's spell card may be set here: a free, open spell slot of its side.</summary>
	public bool MagicDropCheck(KindType kind)
	{
		return kind == KindType.Magic && ThisUser && CurMagicCard == null && !IsBlock && IsIn(FieldManager.Inst.GetUseMagicField(ThisUser));
	}
}
