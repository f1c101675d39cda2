using System;

/// <summary>
/// An ability or debuff on a unit: turns, value and extra values.
/// </summary>
public class Ability
{
	public Ability(int turn, int value, int[] values) { throw new NotImplementedException(); }
}
