/*
 * Drives the battle menu panel: it lists the player's decks as pooled VSDeckItem rows and switches
 * between Normal, Rank and Event modes through ChangeMode, which undoes the outgoing mode's layout
 * before starting the next one. While a change runs, SetChangeEnable locks the three mode toggles.
 * A Normal change unlocks when its scroll tween ends. An Event change unlocks at once. A Rank
 * change stays locked until the scroll tween in OpenUIBattleRank completes. OpenUIBattleRank fills
 * the rank score, record summary and rank icon from SOUWebService's ranking data and shrinks the
 * deck list to make room.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using System;

public class BattlePanel : MenuPanel
{
	public enum BattleMode
	{
		Normal,
        Rank,
        Event,
	}

    /// <summary>
    /// Set in Awake, so Inst is null until a BattlePanel has awoken, and a later instance replaces
    /// an earlier one; BattleRecordItem and Rebellion reach the panel through Inst.
    /// </summary>
    static BattlePanel _Inst;

    public static BattlePanel Inst
    {
        get
        {
            return _Inst;
        }
    }

    void Awake()
    {
        _Inst = this;
    }

    const string TWEENID_RANK_ICON = "rank_icon";

	/// <summary>
	/// NGUI markup: each [rrggbb]...[-] pair colours its text, and the placeholders take win count,
	/// loss count and win percentage, in that order, from OpenUIBattleRank.
	/// </summary>
	const string UI_BATTLE_ENTIRLY_TEXT = "[444444]{0}[-][ff3700]승[-] [444444]{1}[-][2da1dd]패[-] [444444]{2}%[-]";

    /// <summary>
    /// ChangeMode compares against this to skip a change to the same mode, and reads it before
    /// overwriting it to know which layout to undo.
    /// </summary>
    public BattleMode State;

    public GameObject BattleDeckPrefab;

    public GameObject BattleDeckParent;

    public UIGrid ParentGrid;

    /// <summary>
    /// Deck keys copied from MyData.DeckList in the dictionary's enumeration order, kept in step
    /// with PoolList so row i shows the deck under DeckListKeys[i].
    /// </summary>
    List< long > DeckListKeys = new List<long>();

    /// <summary>
    /// Deck rows kept across calls to InitVSPanel; OnDisable hides them rather than destroying
    /// them.
    /// </summary>
    List< VSDeckItem > PoolList = new List<VSDeckItem>();

    public UI2DSprite TempRankBattleIcon;

    public UIToggle NormalBattleToggle;

    public BoxCollider NormalBattleToggleCollider;

    public UIToggle RankBattleToggle;

    public BoxCollider RankBattleToggleCollider;

	public UIToggle EventBattleToggle;
	
	public BoxCollider EventBattleToggleCollider;
	
	public UISprite BtnBattleEntirly;
	public UILabel LabelBattleScore;
	public UILabel LabelBattleEntirly;
	public UI2DSprite IconRank;

    /// <summary>
    /// Resource names for the large rank icon loaded under PATH_ICON_RANK; unlike RankIconName, it
    /// has an entry for None.
    /// </summary>
    Dictionary< BattleRankType, string > BattleRankIconName = new Dictionary<BattleRankType, string>()
    {
        { BattleRankType.None, "ic_rank00_ready" },
        { BattleRankType.Bronze, "ic_rank01_bronz" },
        { BattleRankType.Silver, "ic_rank02_silver" },
        { BattleRankType.Gold, "ic_rank03_gold" },
        { BattleRankType.Platinum, "ic_rank04_platinum" },
        { BattleRankType.Diamond, "ic_rank05_diamond" },
        { BattleRankType.Challenger, "ic_rank06_challenger" },
    };

    public UISprite BtnBattleRecord;

    public Rebellion RebellionPanel;

    public Transform DeckSelectTitle;

    public UIPanel DeckSelectScrollPanel;

    public UIScrollView DeckSelectScrollView;

    /// <summary>
    /// Only sets the shared StaticManager.IsOnlineBattle flag; DisconnectBattle clears it.
    /// </summary>
    public void ConnectBattle()
    {
        StaticManager.IsOnlineBattle = true;
    }

    public void DisconnectBattle()
    {
        StaticManager.IsOnlineBattle = false;
    }

    /// <summary>
    /// Rebuilds the deck list by reusing pooled rows first, creating rows only past the pool's size
    /// and destroying the surplus. For example, 5 decks with 3 pooled rows reuses 3 rows and adds
    /// 2; 2 decks with 5 pooled rows reuses 2, destroys rows 2 to 4 and trims PoolList back to 2
    /// entries.
    /// </summary>
    public void InitVSPanel()
    {
        DeckListKeys.Clear();

        DeckListKeys.AddRange(SOUWebService.Inst.MyData.DeckList.Keys);

        VSDeckItem tempItem = null;

        for (int i = 0; i < DeckListKeys.Count; i++)
        {
            if (i < PoolList.Count)
            {
                // Reused rows must be reactivated because OnDisable hid them.
                PoolList[i].gameObject.SetActive(true);

                PoolList[i].SetDeckData(SOUWebService.Inst.MyData.DeckList[DeckListKeys[i]]);
            }

            else
            {
                tempItem = NGUITools.AddChild(BattleDeckParent, BattleDeckPrefab).GetComponent<VSDeckItem>();

                tempItem.SetDeckData(SOUWebService.Inst.MyData.DeckList[DeckListKeys[i]]);

                PoolList.Add(tempItem);
            }
        }

        // Destroy takes effect at frame end, so the rows stay in PoolList until the RemoveRange
        // below trims the same index range.
        for (int i = DeckListKeys.Count; i < PoolList.Count; i++)
        {
            Destroy(PoolList[i].gameObject);
        }

        if (PoolList.Count > DeckListKeys.Count)
        {
            PoolList.RemoveRange(DeckListKeys.Count, PoolList.Count - DeckListKeys.Count);
        }

        // Lays the rows out again after the count changed.
        ParentGrid.Reposition();
    }

    void OnDisable()
    {
        for (int i = 0; i < PoolList.Count; i++)
        {
            PoolList[i].gameObject.SetActive(false);
        }
    }

    public void OnNormalBattle()
    {
        ChangeMode(BattleMode.Normal);
    }

    public void OnRankBattle()
    {
        ChangeMode(BattleMode.Rank);
    }

	const string TWEENID_EVENT_ICON = "event_icon";

	public void OnEventBattle()
	{
		// The ID guard makes a tap during the animation do nothing, so the moves and fades don't
		// stack.
		if (DOTween.IsTweening(TWEENID_EVENT_ICON))
		{
			return;
		}

		// Rises 30 units and fades in over 0.9s, then the completion callback drops it 30 units
		// and fades it out over 0.6s, leaving the icon where it started; the trailing SetId tags
		// the fade-in tween.
		TempEventBattleIcon.cachedTransform.DOLocalMoveY(30f, 0.9f).SetRelative(true).SetId(TWEENID_EVENT_ICON);
		TempEventBattleIcon.DONguiFade(1f, 0.9f).OnComplete(() => {
			TempEventBattleIcon.cachedTransform.DOLocalMoveY(-30f, 0.6f).SetRelative(true).SetId(TWEENID_EVENT_ICON);
			TempEventBattleIcon.DONguiFade(0f, 0.6f).SetId(TWEENID_EVENT_ICON);
		}).SetId(TWEENID_EVENT_ICON);
	}

	public void OnEventMenu()
	{
		ChangeMode(BattleMode.Event);
	}

	/// <summary>
	/// Ignored when the mode is already current or a change is still locked. Otherwise it locks the
	/// toggles and kills running tweens on the title, event panel and scroll panel so old moves
	/// can't finish over the new layout. It then undoes the outgoing mode's layout, sets State and
	/// starts the incoming mode.
	/// </summary>
	void ChangeMode(BattleMode mode)
    {
        if (State == mode || IsChanging)
            return;

        SetChangeEnable(true);

		DOTween.Kill(DeckSelectTitle);
		
		DOTween.Kill(EventPanel);
		
		DOTween.Kill(DeckSelectScrollPanel.cachedTransform);

        Vector4 TempVec4 = Vector4.zero;

        switch (State)
        {
            // Leaving Normal reactivates the deck scroll panel, which Rebellion.SetData hides
            // while no side has been chosen.
            case BattleMode.Normal:
                DeckSelectScrollPanel.cachedGameObject.SetActive(true);
                break;

            case BattleMode.Rank:
                // Puts back the layout OpenUIBattleRank changed.
                DeckSelectTitle.DOLocalMoveY(DeckSelectTitleDefaultY, 0.3f);

                // The spring is stopped before the clip is reset so an NGUI spring still in motion
                // doesn't move the panel afterwards.
                DeckSelectScrollView.DisableSpring(); 

                DeckSelectScrollPanel.clipOffset = Vector2.zero;

                TempVec4 = DeckSelectScrollPanel.baseClipRegion;

                // Only the clip height (w) changes, from the rank height 610 back to 800.
                TempVec4.w = DeckSelectDefaultHeight;

                DeckSelectScrollPanel.baseClipRegion = TempVec4;

                BtnBattleRecord.alpha = 0f;

                BtnBattleRecord.cachedGameObject.SetActive(false);

                // Collapses the summary button vertically and deactivates it only after the
                // collapse finishes.
                BtnBattleEntirly.cachedTransform.DOScaleY(0f, 0.3f).OnComplete(() => {
                    BtnBattleEntirly.cachedGameObject.SetActive(false);
                });

                break;

			case BattleMode.Event
:
				
			break;
        }

        State = mode;

        switch (State)
        {
            case BattleMode.Normal:
                NormalBattleToggle.Set(true);
                // The Normal change unlocks only when the scroll panel reaches y 0.
                DeckSelectScrollPanel.cachedTransform.DOLocalMoveY(0f, 0.3f).OnComplete(() =>
                {
                    SetChangeEnable(false);
                });

                break;

            case BattleMode.Rank:
                RankBattleToggle.Set(true);

                // Rank does not unlock here; the lock is lifted by the scroll tween's completion
                // in OpenUIBattleRank.
                SOUWebService.Inst.CheckMyRanking();
                break;

			case BattleMode.Event
:
				
				// Nothing lays the event mode out, so its change ends here; else the mode toggles stay off for good.
				SetChangeEnable(false);
			break;
        }
    }
	
	/// <summary>
	/// Fills the rank header from MyData.MyRankingData and lays the deck list out for Rank mode;
	/// the completion of its scroll tween is what ends a Rank change that ChangeMode started.
	/// </summary>
	public void OpenUIBattleRank()
    {
        // An unranked player sees placement progress as current/max, such as 3/10, instead of a
        // score.
        if (SOUWebService.Inst.MyData.MyRankingData.BattleRank == BattleRankType.None)
        {
            LabelBattleScore.text = string.Format("{0}/{1}", SOUWebService.Inst.MyData.MyRankingData.CurPlacementCount.ToString(), SOUWebService.Inst.MyData.MyRankingData.MaxPlacementCount.ToString());
        }
        else
        {
            // Counts the label up from 0 to RankingScore over 0.3s, writing each intermediate
            // integer.
            DOTween.To(() => 0, x =>
            {
                LabelBattleScore.text = x.ToString();
            }, SOUWebService.Inst.MyData.MyRankingData.RankingScore, 0.3f);
        }

        LabelBattleEntirly.text = string.Format(UI_BATTLE_ENTIRLY_TEXT, SOUWebService.Inst.MyData.MyRankingData.WinCount.ToString(), SOUWebService.Inst.MyData.MyRankingData.LoseCount.ToString(), SOUWebService.Inst.MyData.MyRankingData.WinAverage.ToString());

        // Lookup is guarded; a rank missing from BattleRankIconName leaves the previous icon in
        // place. For Gold the path becomes RankIcon/Middle/ic_rank03_gold.
        if (BattleRankIconName.ContainsKey(SOUWebService.Inst.MyData.MyRankingData.BattleRank))
        {
            IconRank.sprite2D = Resources.Load<Sprite>(string.Format(PATH_ICON_RANK, BattleRankIconName[SOUWebService.Inst.MyData.MyRankingData.BattleRank]));
        }

        Vector4 TempVec4 = Vector4.zero;

        // Moves the title from 463 to 257 and the list from 0 to -130, and cuts the clip height
        // from 800 to 610 to make room for the rank header.
        DeckSelectTitle.DOLocalMoveY(DeckSelectTitleRankY, 0.3f);

        DeckSelectScrollPanel.cachedTransform.DOLocalMoveY(DeckSelectRankY, 0.3f).OnComplete(() =>
        {
            SetChangeEnable(false);
        });

        DeckSelectScrollView.DisableSpring();

        DeckSelectScrollPanel.clipOffset = Vector2.zero;

        TempVec4 = DeckSelectScrollPanel.baseClipRegion;

        TempVec4.w = DeckSelectRankHeight;

        DeckSelectScrollPanel.baseClipRegion = TempVec4;

        // After the reset above, the clip is offset by 95 units.
        DeckSelectScrollPanel.clipOffset = new Vector2(0f, 95f);

        BtnBattleRecord.cachedGameObject.SetActive(true);
		
        BtnBattleRecord.DONguiFade(1f, 0.3f);
		
        BtnBattleEntirly.cachedGameObject.SetActive(true);
		
		BtnBattleEntirly.cachedTransform.DOScaleY(1f, 0.3f);

        // A rise and a fall show the same popup with the new rank; any other change type shows
        // nothing.
        switch (SOUWebService.Inst.MyData.MyRankingData.ChangeType)
        {
            case BattleRankChangeType.Upper:
                ShardPopupPanel.Inst.Show(LocalizeManager.GetData("RANK_CHANGE_TITLE"), LocalizeManager.GetData("RANK_CHANGE_CONTENT"), SOUWebService.Inst.MyData.MyRankingData.BattleRank);

                break;

            case BattleRankChangeType.Lower:
                ShardPopupPanel.Inst.Show(LocalizeManager.GetData("RANK_CHANGE_TITLE"), LocalizeManager.GetData("RANK_CHANGE_CONTENT"), SOUWebService.Inst.MyData.MyRankingData.BattleRank);

                break;
        }
    }

    bool IsChanging;

    /// <summary>
    /// True locks mode switching: it sets IsChanging, which ChangeMode checks, and disables the
    /// toggle colliders so taps can't reach them.
    /// </summary>
    void SetChangeEnable(bool value)
    {
        IsChanging = value;

		NormalBattleToggleCollider.enabled = !value;
		
		RankBattleToggleCollider.enabled = !value;
		
		EventBattleToggleCollider.enabled = !value;
    }

    /// <summary>
    /// Layout targets for ChangeMode and OpenUIBattleRank: Default values apply when leaving Rank
    /// and Rank values when entering it; heights are the w of the scroll panel's clip region.
    /// </summary>
    const int DeckSelectDefaultHeight = 800;

    const int DeckSelectTitleDefaultY = 463;

    const int DeckSelectTitleRankY = 257;

    const int DeckSelectRankY = -130;

    const int DeckSelectRankHeight = 610;
	
	const int DeckSelectTitleEventY = -48;

	const int DeckSelectEventY = -427;

	const int DeckSelectEventHeight = 430;

    const string PATH_ICON_RANK = "RankIcon/Middle/{0}";

    /// <summary>
    /// Atlas sprite names for the small rank icons in record rows; it has no None entry.
    /// </summary>
    Dictionary<BattleRankType, string> RankIconName = new Dictionary<BattleRankType, string>()
    {
        { BattleRankType.Bronze, "rank_icon_01bronze" },
        { BattleRankType.Silver, "rank_icon_02silver" },
        { BattleRankType.Gold, "rank_icon_03gold" },
        { BattleRankType.Platinum, "rank_icon_04platinum" },
        { BattleRankType.Diamond, "rank_icon_05dia" },
        { BattleRankType.Challenger, "rank_icon_06challenger" },
    };

    /// <summary>
    /// Returns an empty string for a rank with no mini icon, such as None.
    /// </summary>
    public string GetRankMiniIconName(BattleRankType rank)
    {
        if(RankIconName.ContainsKey(rank))
        {
            return RankIconName[rank];
        }

        return string.Empty;
    }

	public UIPanel EventPanel;
	
	public UIPanel EventPopUp;
	
	public UI2DSprite TempEventBattleIcon;
}
