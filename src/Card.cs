using System;
using UnityEngine;

/// <summary>
/// A card on the battle board or in a hand: the common base of UnitCard and MagicCard.
/// </summary>
public class Card : MonoBehaviour
{
	public CardData ThisData;
	// true: the bottom (player's) side
	public bool ThisField;
	public int ThisIndex;
	public bool IsHand;

	public GameObject cachedGameObject { get { return gameObject; } }
	public Transform CachedTransform { get { return transform; } }
	public Collider thisCollider { get { return GetComponent<Collider>(); } }

	public void SetHighlight(bool value, bool isTarget)
	{
		throw new NotImplementedException();
	}
}
