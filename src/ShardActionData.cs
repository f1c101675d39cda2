using System;

/// <summary>
/// What creating or destroying a shard costs and gives, read from the server's answer.
/// </summary>
public class ShardActionData
{
	public ShardActionData(string reference)
	{
		throw new NotImplementedException();
	}
}
