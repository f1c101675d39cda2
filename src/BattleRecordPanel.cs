/*
 * Shows the battle record list. BattleRecordView opens and asks SOUWebService for records, and
 * each BattleRecordItem fills one row from a BattleRecordData, taking the rank icon name from
 * BattlePanel.Inst.
 */
using UnityEngine;
using DG.Tweening;

public class BattleRecordItem : BaseItem<BattleRecordData>
{
    /// <summary>
    /// Looked up on first access, then cached.
    /// </summary>
    private UISprite _ThisSprite;

    public UISprite ThisSprite
    {
        get
        {
            if (_ThisSprite == null)
            {
                _ThisSprite = GetComponent<UISprite>();
            }

            return _ThisSprite;
        }
    }

    public UI2DSprite IconProfile;

    public UILabel LabelUserName;

    public UISprite IconRank;

    public UILabel LabelResult;

    public override void SetData(BattleRecordData data)
    {
        base.SetData(data);

        IconProfile.sprite2D = StaticManager.GetProfileIcon(ThisData.ProfileName);

        LabelUserName.text = ThisData.UserName;

        IconRank.spriteName = BattlePanel.Inst.GetRankMiniIconName(ThisData.Rank);

        // false shows 패 and true shows 승, each coloured close to the matching colour in the
        // summary formats.
        LabelResult.text = (ThisData.Result == false) ? "패" : "승";

        LabelResult.color = (ThisData.Result == false) ? new Color(0.2f, 0.6f, 0.85f, 1f) : new Color(0.8f, 0.2f, 0f, 1f);
    }

    public override Transform cachedTransform()
    {
        return ThisSprite.cachedTransform;
    }

    public override int GetHeight()
    {
        return ThisSprite.height;
    }
}

public class BattleRecordView : BaseView<BattleRecordView, BattleRecordData, BattleRecordItem>
{
	/// <summary>
	/// Placeholders take battle count, wins, losses and win percentage: 12 battles, 7 wins, 5
	/// losses and 58 give 12전 | 7승 5패 (승률 58%) once the markup is applied.
	/// </summary>
	const string UI_BATTLE_ENTIRLY_TEXT = "[ad8722]{0}전 |[-] [444444]{1}[-][ff3700]승[-] [444444]{2}[-][2da1dd]패[-] [444444](승률 {3}%)[-]";

	public UILabel LabelBattleEntirly;
	
	public void SetEntirlyData(RankingData data)
	{
		LabelBattleEntirly.text = string.Format(UI_BATTLE_ENTIRLY_TEXT, data.BattleCount.ToString(), data.WinCount.ToString(), data.LoseCount.ToString(), data.WinAverage.ToString());
	}

    public override void Open()
    {
        base.Open();

        // The request starts after the base open, and the records arrive asynchronously.
        SOUWebService.Inst.GetBattleRecordAsync();
    }
}
