/// <summary>
/// A unit placed at the start of a stage: its card and stats as placed.
/// </summary>
public class UnitStartData
{
	public CardData Data;
	public StatsSet Stats;
	public int FieldIndex;

	public UnitStartData(UnitCard unit)
	{
		Data = unit.ThisData;
		Stats = unit.BasicStats;
		FieldIndex = unit.ThisIndex;
	}
}
