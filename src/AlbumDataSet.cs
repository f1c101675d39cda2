using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// The collection album: the card sets by ID, and the cards of each set by number.
/// </summary>
public class AlbumDataSet
{
	public class Album
	{
		public int ID;
		public string CollectName;
		public int TargetCount;
		public int CompleteCount;
		public bool CollectEnd;
		public bool CollectReward;
		public int ItemType;
		public int ItemID;
		public int ItemCount;
	}

	public struct AlbumShard
	{
		public int ShardID;
		public int ShardCount;
	}

	public Dictionary<int, Album> AlbumDataBase = new Dictionary<int, Album>();
	public Dictionary<int, Dictionary<int, AlbumShard>> AlbumShardDataBase = new Dictionary<int, Dictionary<int, AlbumShard>>();

	/// <summary>A set from GetUserShardCheckCollectByUser's row; a set read again replaces the old.</summary>
	public void AddAlbum(DataRow row)
	{
		Album album = new Album();
		album.ID = Convert.ToInt32(row["ID"]);
		album.CollectName = row["CollectName"].ToString();
		album.TargetCount = Convert.ToInt32(row["TargetCount"]);
		album.CompleteCount = Convert.ToInt32(row["CompleteCount"]);
		album.CollectEnd = Convert.ToBoolean(row["CollectEnd"]);
		album.CollectReward = Convert.ToBoolean(row["CollectReward"]);
		album.ItemType = Convert.ToInt32(row["ItemType"]);
		album.ItemID = Convert.ToInt32(row["ItemID"]);
		album.ItemCount = Convert.ToInt32(row["ItemCount"]);
		AlbumDataBase[album.ID] = album;
	}

	/// <summary>A card of the set from GetCollectSetList's row.</summary>
	public void AddAlbumShard(int albumID, DataRow row)
	{
		if (!AlbumShardDataBase.ContainsKey(albumID))
			AlbumShardDataBase.Add(albumID, new Dictionary<int, AlbumShard>());
		AlbumShard shard;
		shard.ShardID = Convert.ToInt32(row["ShardID"]);
		shard.ShardCount = Convert.ToInt32(row["ShardCount"]);
		AlbumShardDataBase[albumID][shard.ShardID] = shard;
	}
}
