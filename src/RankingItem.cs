/*
 * Shows one ranking row by copying a UserRankData's position, nickname, score and rank icon into
 * its labels and sprite.
 */
using UnityEngine;

/// <summary>
/// A row of the ranking list.
/// </summary>
public class RankingItem : BaseItem<UserRankData>
{
	public UILabel LabelRanking;
	public UILabel LabelNickName;
	public UILabel LabelScore;
	public UISprite IconRank;

	public override Transform cachedTransform()
	{
		return transform;
	}

	public override int GetHeight()
	{
		// Looks up the UIWidget on each call; with none on the object, GetComponent yields null
		// and reading height throws.
		return GetComponent<UIWidget>().height;
	}

	public override void SetData(UserRankData data)
	{
		base.SetData(data);
		LabelRanking.text = data.Ranking.ToString();
		LabelNickName.text = data.NickName;
		LabelScore.text = data.RankScore.ToString();
		IconRank.spriteName = BattlePanel.Inst.GetRankMiniIconName(data.Rank);
	}
}
