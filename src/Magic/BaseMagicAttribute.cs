using System;

namespace Magic
{
	/// <summary>
	/// Tags a spell class with the number of its card.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class BaseMagicAttribute : Attribute
	{
		public int Sn;

		public BaseMagicAttribute(int sn)
		{
			Sn = sn;
		}
	}
}
