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

		/// <summary>The stage's win condition in the language.</summary>
		public string WinText(LanguageType language)
		{
			switch (language)
			{
				case LanguageType.KR: return WinCondition.KR;
				case LanguageType.JP: return WinCondition.JP;
				default: return WinCondition.EN;
			}
		}
	}

	public static GMSingleMode GMSInst;
	public StageData CurStageData = new StageData();

	new void Awake()
	{
		base.Awake();
		GMSInst = this;
	}
}
