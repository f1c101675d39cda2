using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The inventory and deck editing.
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

	void Awake()
	{
		Inst = this;
	}

	public void AddInvenCard(int sn, int count) { throw new NotImplementedException(); }
	public bool CheckNewShard(int sn, bool isRemove) { throw new NotImplementedException(); }
	public void CreateDeckSetting() { throw new NotImplementedException(); }
}
