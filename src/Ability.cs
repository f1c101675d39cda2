/// <summary>
/// An ability or debuff on a unit: turns left (0 or less: lasting), value and extra values.
/// </summary>
public class Ability
{
	public int Turn;
	public int Value;
	public int[] Values;

	public Ability(int turn, int value, int[] values)
	{
		Turn = turn;
		Value = value;
		Values = values;
	}

	/// <summary>The first extra value, else Value: the amount a damage ability adds or takes.</summary>
	public int Amount { get { return Values != null && Values.Length > 0 ? Values[0] : Value; } }
}
