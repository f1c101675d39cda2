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

	public static void AddBattleLog(bool user, string targetName, string magicName, LogType type)
	{
		throw new NotImplementedException();
	}
}
