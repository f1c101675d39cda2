using UnityEngine;

/// <summary>
/// The list of the player's decks to pick one from.
/// </summary>
public class DeckSelector : MonoBehaviour
{
	public static DeckSelector Inst;

	public UIGrid DeckGrid;
	// A row with VSDeckItem.
	public GameObject DeckItemPrefab;

	void Awake()
	{
		Inst = this;
	}

	/// <summary>One row per deck the player has.</summary>
	public void Init()
	{
		foreach (Transform row in DeckGrid.cachedTransform)
		{
			row.gameObject.SetActive(false);
			Destroy(row.gameObject);
		}
		foreach (DeckData deck in SOUWebService.Inst.MyData.DeckList.Values)
			NGUITools.AddChild(DeckGrid.cachedGameObject, DeckItemPrefab).GetComponent<VSDeckItem>().SetDeckData(deck);
		DeckGrid.Reposition();
	}
}
