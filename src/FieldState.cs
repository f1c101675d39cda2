using System.Collections.Generic;

/// <summary>
/// A tutorial board set-up: the units and spells on each field.
/// </summary>
public class FieldState
{
	/// <summary>A card on a field; cost -1 keeps the card's own cost.</summary>
	public class CardState
	{
		public int sn;
		public int num;
		public int cost = -1;
		public bool revive;
	}

	public List<CardState> unit = new List<CardState>();
	public List<CardState> magic = new List<CardState>();
}
