using System;

/// <summary>
/// The battle manager of single-player stages.
/// </summary>
public class GMSingleMode : GM
{
	/// <summary>A stage's data.</summary>
	public class StageData
	{
		public StartState startstate;
	}

	/// <summary>How a stage starts and the texts it shows.</summary>
	public class StartState
	{
		public string WinText(LanguageType language) { throw new NotImplementedException(); }
	}

	public static GMSingleMode GMSInst;
	public StageData CurStageData;
}
