using System;
using UnityEngine;

/// <summary>
/// A row of the ranking list.
/// </summary>
public class RankingItem : BaseItem<UserRankData>
{
	public override Transform cachedTransform()
	{
		return transform;
	}

	public override int GetHeight()
	{
		throw new NotImplementedException();
	}
}
