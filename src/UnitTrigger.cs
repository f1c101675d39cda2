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
		// Runs left: a trigger made with a count ends after that many runs, one made with values lasts (-1).
		public int Remain = -1;

		public UnitTriggerData(TriggerType type, Func<UnitCard, UnitTriggerData, IEnumerator> process, int[] values)
		{
			Type = type;
			Process = process;
			Values.AddRange(values);
		}

		public UnitTriggerData(TriggerType type, int value, Func<UnitCard, UnitTriggerData, IEnumerator> process)
		{
			Type = type;
			Process = process;
			Values.Add(value);
			Remain = value;
		}
	}

	List<UnitTriggerData> Triggers = new List<UnitTriggerData>();

	public void AddTrigger(UnitTriggerData data)
	{
		Triggers.Add(data);
	}

	public void Clear()
	{
		Triggers.Clear();
	}

	/// <summary>Runs the unit's triggers of the type in the order they were added.</summary>
	public IEnumerator Play(UnitCard unit, UnitTriggerData.TriggerType type)
	{
		foreach (UnitTriggerData data in Triggers.FindAll(t => t.Type == type))
		{
			if (data.Remain > 0 && --data.Remain == 0)
				Triggers.Remove(data);
			yield return unit.StartCoroutine(data.Process(unit, data));
		}
	}
}
