using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Builds the deck list text sent to the server: the cards' user shard IDs, comma separated, one
/// per copy.
/// </summary>
public class DeckListCreater
{
	List<long> UserShardIDs = new List<long>();

	public void Clear()
	{
		UserShardIDs.Clear();
	}

	public void AddUserShardID(long id)
	{
		UserShardIDs.Add(id);
	}

	public string GetDeckListValue()
	{
		return string.Join(",", UserShardIDs.Select(id => id.ToString()).ToArray());
	}

	public string GetDirectDeckListValue(ShardData[] units, ShardData[] magics)
	{
		return string.Join(",", units.Concat(magics).Select(s => s.UserShardID.ToString()).ToArray());
	}
}
