using System;
using System.Collections.Generic;
using System.Data;

/// <summary>
/// The collection album: albums and the cards of each.
/// </summary>
public class AlbumDataSet
{
	public Dictionary<int, DataRow> AlbumDataBase = new Dictionary<int, DataRow>();
	public Dictionary<int, List<DataRow>> AlbumShardDataBase = new Dictionary<int, List<DataRow>>();

	public void AddAlbum(DataRow row) { throw new NotImplementedException(); }
	public void AddAlbumShard(int albumID, DataRow row) { throw new NotImplementedException(); }
}
