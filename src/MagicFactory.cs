using System;

/// <summary>
/// Finds the spell class of a card number.
/// </summary>
public class MagicFactory
{
	public Magic.BaseMagic GetMagic(int sn)
	{
		throw new NotImplementedException();
	}
}
