using System;

/// <summary>
/// Builds the deck list text sent to the server.
/// </summary>
public class DeckListCreater
{
	public void Clear() { throw new NotImplementedException(); }
	public void AddUserShardID(long id) { throw new NotImplementedException(); }
	public string GetDeckListValue() { throw new NotImplementedException(); }
	public string GetDirectDeckListValue(ShardData[] units, ShardData[] magics) { throw new NotImplementedException(); }
}
