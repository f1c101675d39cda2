using System;

/// <summary>
/// What the player may do with a card, from the server's answer
/// "count,makePowder,dismantlePowder,canMake,canDismantle" (flags 1/0).
/// </summary>
public class ShardActionData
{
	public int Count;
	public int MakePowder;
	public int DismantlePowder;
	public bool CanMake;
	public bool CanDismantle;

	public ShardActionData(string reference)
	{
		string[] split = reference.Split(',');
		Count = Convert.ToInt32(split[0]);
		MakePowder = Convert.ToInt32(split[1]);
		DismantlePowder = Convert.ToInt32(split[2]);
		CanMake = split[3] == "1";
		CanDismantle = split[4] == "1";
	}
}
