using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A unit's triggers: coroutines run at turn end, battle start or on a hit.
/// </summary>
public class UnitTrigger
{
	public class UnitTriggerData
	{
		public enum TriggerType
		{
			TurnEnd,
			BeginBattle,
			Hit
		}

		public TriggerType Type;
		public List<int> Values = new List<int>();
		public Func<UnitCard, UnitTriggerData, IEnumerator> Process;

		public UnitTriggerData(TriggerType type, Func<UnitCard, UnitTriggerData, IEnumerator> process, int[] values) { throw new NotImplementedException(); }
		public UnitTriggerData(TriggerType type, int value, Func<UnitCard, UnitTriggerData, IEnumerator> process) { throw new NotImplementedException(); }
	}

	public void AddTrigger(UnitTriggerData data) { throw new NotImplementedException(); }
}
