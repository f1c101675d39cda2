using System;
using System.Collections.Generic;
using System.Reflection;
using Magic;

/// <summary>
/// Finds the spell of a card number: the class of Logics tagged [BaseMagic(sn)].
/// </summary>
public class MagicFactory
{
	static Dictionary<int, Type> Spells;

	/// <summary>A new instance of the card's spell, or null for a number no spell is tagged with.</summary>
	public BaseMagic GetMagic(int sn)
	{
		if (Spells == null)
		{
			Spells = new Dictionary<int, Type>();
			foreach (Type type in typeof(Logics).GetNestedTypes())
			{
				BaseMagicAttribute tag = type.GetCustomAttribute<BaseMagicAttribute>();
				if (tag != null && typeof(BaseMagic).IsAssignableFrom(type))
					Spells[tag.Sn] = type;
			}
		}
		Type spell;
		return Spells.TryGetValue(sn, out spell) ? (BaseMagic)Activator.CreateInstance(spell) : null;
	}
}
