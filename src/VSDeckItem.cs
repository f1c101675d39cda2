using UnityEngine;

/// <summary>
/// A deck row: its name and card count; picking it makes it the deck to play with.
/// </summary>
public class VSDeckItem : MonoBehaviour
{
	public UILabel LabelDeckName;
	public UILabel LabelDeckCount;
	public DeckData ThisData;

	public void SetDeckData(DeckData data)
	{
		ThisData = data;
		LabelDeckName.text = data.DeckName;
		LabelDeckCount.text = data.DeckCount.ToString();
	}

	void OnClick()
	{
		SOUWebService.Inst.MyData.SelectedDeckID = ThisData.ID;
	}
}
