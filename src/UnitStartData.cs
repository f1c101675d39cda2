using System;

/// <summary>
/// A unit placed at the start of a stage.
/// </summary>
public class UnitStartData
{
	public UnitStartData(UnitCard unit)
	{
		throw new NotImplementedException();
	}
}
