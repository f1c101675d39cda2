using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The battle manager of single-player stages.
/// </summary>
public class GMSingleMode : GM
{
	/// <summary>A stage's data.</summary>
	public class StageData
	{
		public StartState startstate = new StartState();
	}

	/// <summary>How a stage starts and the texts it shows.</summary>
	public class StartState
	{
		public ConditionText WinCondition;

		/// <summary>The stage's win condition in the language (a stage without one: the default condition).</summary>
		public string WinText(LanguageType language)
		{
			string text;
			switch (language)
			{
				case LanguageType.KR: text = WinCondition.KR; break;
				case LanguageType.JP: text = WinCondition.JP; break;
				default: text = WinCondition.EN; break;
			}
			return string.IsNullOrEmpty(text) ? LocalizeManager.GetData("BATTLE_DEFAULT_WIN_CONDITION") : text;
		}
	}

	public static GMSingleMode GMSInst;
	public StageData CurStageData = new StageData();

	new void Awake()
	{
		base.Awake();
		GMSInst = this;
	}

	/// <summary>
	/// The battle opens with the mulligan of the player's selected deck (a legal one): the cards
	/// kept and swapped are dealt, and the player's turn begins with its cost.
	/// </summary>
	IEnumerator Start()
	{
		DeckData deck = SOUWebService.Inst.MyData.SelectDeckData;
		if (deck == null || !deck.IsVaildata())
			yield break;
		CardSelector selector = CardSelector.Inst;
		yield return StartCoroutine(selector.SelectorPlay(CardSelector.Mode.Mulligan, Shuffle(deck.Units), Shuffle(deck.Magics)));
		BottomUnitDeck = new Queue<int>(selector.ResultUnitDeck);
		BottomMagicDeck = new Queue<int>(selector.ResultMagicDeck);
		UIUserInfo.Inst.BottomInfo.SetUser(BotName, 0, PlayerHp, BottomMagicDeck.Count);
		UIUserInfo.Inst.TopInfo.SetUser(TopName, 0, PlayerHp, deck.Magics.Count);
		CurTurn = true;
		SetPhase(Phase.Field);
		UIUserInfo.Inst.SetCost(CurTurn, GetCostValue());
		BottomArcaneGrave.SetArcaneStack();
		yield return StartCoroutine(UnitHandController.Draw(BottomUnitDeck, HandCount));
		yield return StartCoroutine(MagicHandController.Draw(BottomMagicDeck, HandCount));
		SwitchingController(BattleControlState.Card);
		StartCoroutine(ControllerProcess());
	}

	/// <summary>The computer player's turn: its units on the board battle, its turn-end effects run and the turn comes back.</summary>
	protected override IEnumerator TopTurn()
	{
		yield return new WaitForSeconds(0.5f);
		yield return StartCoroutine(TurnProcess());
	}

	static int[] Shuffle(List<ShardData> cards)
	{
		return cards.Select(c => c.Sn).OrderBy(sn => Random.value).ToArray();
	}
}
