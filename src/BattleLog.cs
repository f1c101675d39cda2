using System;

/// <summary>
/// Battle log lines, handed to the on-screen log renderer through OnLogCallBack.
/// </summary>
public class BattleLog
{
	public enum LogType
	{
		USE_MAGIC_AND_INVALIDITY
	}

	public static Action<string> OnLogCallBack;

	/// <summary>
	/// Logs a line of the type for the side (user: the bottom player), from the localised text
	/// "BATTLELOG_{type}_BOT" or "_TOP" with the target card's name as {0} and the spell's as {1}.
	/// </summary>
	public static void AddBattleLog(bool user, string targetName, string magicName, LogType type)
	{
		string text = string.Format(LocalizeManager.GetData(string.Format("BATTLELOG_{0}_{1}", type, user ? "BOT" : "TOP")), targetName, magicName);
		if (OnLogCallBack != null)
			OnLogCallBack(text);
	}
}
