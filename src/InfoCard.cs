using UnityEngine;

/// <summary>
/// The enlarged card shown while a card's details are looked at.
/// </summary>
public class InfoCard : MonoBehaviour
{
	public static InfoCard Inst;
	// Where a card held for its details is parked meanwhile.
	public Vector3 CardReturnPos;
	public EditorCard ViewCard;

	void Awake()
	{
		Inst = this;
		DisableInfo();
	}

	/// <summary>Shows the card's details; index is its slot (-1 for a set spell card).</summary>
	public void ShowInfo(CardData data, bool thisField, int index)
	{
		ViewCard.gameObject.SetActive(true);
		ViewCard.ChangeCard(data.sn);
	}

	public void DisableInfo()
	{
		ViewCard.gameObject.SetActive(false);
	}
}
