/*
 * List row showing a card's name, a one-letter rank and a stack count. Awake finds the Name, Rank
 * and Count child labels, so those children must exist; AddCount increments the count shown.
 */
using UnityEngine;

public class CardListItem : MonoBehaviour 
{
	
	UILabel Name;
	UILabel Rank;
	UILabel Count;
	Transform thisTransform;

	int NumCount;

	void Awake()
	{
		thisTransform = this.transform;
		Name = thisTransform.FindChild("Name").GetComponent<UILabel>();
		Rank = thisTransform.FindChild("Rank").GetComponent<UILabel>();
		Count = thisTransform.FindChild("Count").GetComponent<UILabel>();
	}

	public void SetData(CardTypes.KindType type, string name, string rank)
	{
		if(type == CardTypes.KindType.Magic)
		{
			Count.gameObject.SetActive(true);
			NumCount = 1;
			Count.text = NumCount.ToString();
		}
		else if(type == CardTypes.KindType.Unit)
		{
			// Unit rows hide the count and leave NumCount unchanged.
			Count.gameObject.SetActive(false);
		}
		
		Name.text = name;
		// Legend maps to L, Epic to E, and any other rank, including null, to N.
		Rank.text = rank == "Legend" ? "L" : rank == "Epic" ? "E" : "N";
		
	}

	public void SetData(string name ,string rank)
	{
		NumCount = 1;
		Count.text = NumCount.ToString();
		Name.text = name;
		Rank.text = rank == "Legend" ? "L" : rank == "Epic" ? "E" : "N";
	}

	public void AddCount()
	{
		NumCount++;
		Count.text = NumCount.ToString();
	}
}
