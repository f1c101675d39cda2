using System;
using CardTypes;
using UnityEngine;

/// <summary>
/// A board slot holding a unit or a spell card.
/// </summary>
public class Field : MonoBehaviour
{
	public UnitCard CurUnitCard;
	public MagicCard CurMagicCard;
	public bool IsBlock;
	public bool IsUse;
	// true: the bottom (player's) side
	public bool ThisUser;
	public int ThisIndex;

	public Card CurCard { get { throw new NotImplementedException(); } }
	public Transform thisTransform { get { return transform; } }
	public Collider cachedCollider { get { return GetComponent<Collider>(); } }

	public void Awake() { }

	public void SetBlock(bool value) { throw new NotImplementedException(); }
	public bool UnitDropCheck(KindType kind) { throw new NotImplementedException(); }
	public bool MagicDropCheck(KindType kind) { throw new NotImplementedException(); }
}
