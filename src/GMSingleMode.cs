using System.Collections;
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

	/// <summary>The computer player's turn: its units on the board battle, its turn-end effects run and the turn comes back.</summary>
	protected override IEnumerator TopTurn()
	{
		yield return new WaitForSeconds(0.5f);
		yield return StartCoroutine(TurnProcess());
	}
}
