using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One spell cast: its side, card, targets and effect position.
/// </summary>
public class ArcaneActionSet
{
	// true: the bottom (player's) side
	public bool user;
	public MagicCard attacker;
	public List<UnitCard> targets = new List<UnitCard>();
	public Vector3 effectposition;
}
