using System.Collections.Generic;

/// <summary>
/// The computer player's decks and starting units.
/// </summary>
public class AIManager
{
	/// <summary>The outcome of the last spell the AI met.</summary>
	public class MagicBattleResult
	{
		public int target;
		public bool isDead;
	}

	static AIManager _Inst;
	public static AIManager Inst
	{
		get
		{
			if (_Inst == null)
				_Inst = new AIManager();
			return _Inst;
		}
	}

	public List<int> AIUnitDeck = new List<int>();
	public List<int> AIMagicDeck = new List<int>();
	public Queue<int> AIUnitQueue = new Queue<int>();
	public Dictionary<int, UnitStartData> TopStartingUnits = new Dictionary<int, UnitStartData>();
	public Dictionary<int, UnitStartData> BottomStartingUnits = new Dictionary<int, UnitStartData>();
	public List<UnitCard> ReviveList = new List<UnitCard>();
	public MagicBattleResult LastMagicBattleResult = new MagicBattleResult();
}
