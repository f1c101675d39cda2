using System;

/// <summary>
/// A buff or debuff on a unit: its values, on/off switch and end callback. isSwitch is true while
/// the buff holds; UnitBuffData turns it false when the buff runs out, and the buff's handler then
/// undoes it.
/// </summary>
public class BuffData
{
	public UnitCard unit;
	public bool isSwitch;
	public int[] values;
	// The handler also runs when the unit leaves the field, letting go of what the buff holds outside it (a blocked field, an effect).
	public bool isRemovePlay;
	public Field field;
	public Action EndMethod;

	public BuffData() { }
	public BuffData(UnitCard unit) : this(unit, true, null) { }
	public BuffData(UnitCard unit, bool isSwitch) : this(unit, isSwitch, null) { }
	public BuffData(UnitCard unit, int[] values) : this(unit, true, values) { }

	public BuffData(UnitCard unit, bool isSwitch, int[] values)
	{
		this.unit = unit;
		this.isSwitch = isSwitch;
		this.values = values;
	}
}
