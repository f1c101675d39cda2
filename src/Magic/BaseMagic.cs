using System.Collections;

namespace Magic
{
	/// <summary>
	/// A spell's effect; the classes in Logics.cs derive from it.
	/// </summary>
	public abstract class BaseMagic
	{
		public abstract IEnumerator Use(ArcaneActionSet aaData);
	}
}
