using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The inventory and deck editing: the inventory panels' cards by number, and the cards that are
/// new to the player.
/// </summary>
public class InvenPanelManager : MonoBehaviour
{
	public enum DeckEditMode
	{
		None,
		DeckEdit
	}

	/// <summary>The inventory's cards by number.</summary>
	public class Inventory
	{
		public Dictionary<int, InvenCard> InventoryRefCard = new Dictionary<int, InvenCard>();
	}

	public static InvenPanelManager Inst;
	public Inventory MyInventory = new Inventory();
	public DeckEditMode CurEditMode;
	// The inventory's pages, filled in order.
	public List<InvenPanel> InvenPanels = new List<InvenPanel>();

	// Cards the player got here that they have not looked at yet.
	HashSet<int> NewShards = new HashSet<int>();

	void Awake()
	{
		Inst = this;
	}

	/// <summary>Fills the pages with the player's cards.</summary>
	public void InitInventory()
	{
		MyInventory.InventoryRefCard.Clear();
		List<ShardData> shards = new List<ShardData>(SOUWebService.Inst.MyData.Inventory.Values);
		int start = 0;
		foreach (InvenPanel panel in InvenPanels)
		{
			int count = Mathf.Clamp(shards.Count - start, 0, panel.InvenCards.Count);
			List<InvenCard> cards = panel.ChangeInvenCards(shards.GetRange(start, count).ToArray());
			for (int i = 0; i < cards.Count; i++)
				MyInventory.InventoryRefCard[shards[start + i].Sn] = cards[i];
			start += count;
		}
	}

	/// <summary>Copies the player got (a card the player had none of is new): one more on the card's slot, or a new
	/// card on the first page with room.</summary>
	public void AddInvenCard(int sn, int count)
	{
		if (!SOUWebService.Inst.MyData.Inventory.ContainsKey(sn))
			NewShards.Add(sn);
		CountShard(sn, count);
		InvenCard card;
		if (MyInventory.InventoryRefCard.TryGetValue(sn, out card))
		{
			card.IncreaseInvenCount(count);
			return;
		}
		foreach (InvenPanel panel in InvenPanels)
		{
			if (panel.InCardCount < panel.InvenCards.Count)
			{
				panel.AddInCard(sn, count);
				return;
			}
		}
	}

	/// <summary>Keeps the player's cards, which the inventory is filled from, in step with a change of the card's count.</summary>
	public void CountShard(int sn, int change)
	{
		ShardData data;
		if (!SOUWebService.Inst.MyData.Inventory.TryGetValue(sn, out data))
		{
			data.Sn = sn;
			data.UserShardID = SOUWebService.Inst.GetUserShardID(sn);
		}
		data.Count += change;
		SOUWebService.Inst.MyData.Inventory[sn] = data;
	}

	/// <summary>Whether the card is new; isRemove marks it seen.</summary>
	public bool CheckNewShard(int sn, bool isRemove)
	{
		return isRemove ? NewShards.Remove(sn) : NewShards.Contains(sn);
	}

	/// <summary>A new deck: no deck is edited and every card counts all the player's copies again.</summary>
	public void CreateDeckSetting()
	{
		CurEditMode = DeckEditMode.None;
		foreach (KeyValuePair<int, InvenCard> pair in MyInventory.InventoryRefCard)
			pair.Value.InitCountState(SOUWebService.Inst.GetInventoryByShardCount(pair.Key));
	}
}
