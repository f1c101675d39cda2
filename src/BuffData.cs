using System;

/// <summary>
/// A buff or debuff on a unit: its values, on/off switch and end callback.
/// </summary>
public class BuffData
{
	public UnitCard unit;
	public bool isSwitch;
	public int[] values;
	public bool isRemovePlay;
	public Field field;
	public Action EndMethod;

	public BuffData() { }
	public BuffData(UnitCard unit) { throw new NotImplementedException(); }
	public BuffData(UnitCard unit, bool isSwitch) { throw new NotImplementedException(); }
	public BuffData(UnitCard unit, int[] values) { throw new NotImplementedException(); }
	public BuffData(UnitCard unit, bool isSwitch, int[] values) { throw new NotImplementedException(); }
}
