/*
 * Declares data records for nodes, shop items, skins, profile icons, ranking, quests, attendance,
 * targeting, condition text and node rewards, plus enums that name their integer fields. Most of
 * the structs carry [Serializable] so Unity can store and show their fields; AttendenceData and
 * NodeClearRewardData do not. Every record here is a struct, so assigning one or reading it out of
 * a list or array makes a copy, and changing that copy leaves the original unchanged.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// Packet에 사용될 자료구조들이 만들어지는 곳
/// </summary>
//필요한것만 추려서 패킷에 넣어보낸다.

/// <summary>
/// Node 구조체 정의
/// </summary>
[Serializable]
public struct OldNodeData
{
    public SOUNode.ScenarioType Scnariotype;
    public int NodeNum;
    public int StoryNum;
    public BoxCollider NodeCollider;
    public bool IsOpen;

    public CircleRoad Cicle;

    /// <summary>
    /// Copying this struct copies only the list reference, so both copies share and change the same
    /// list.
    /// </summary>
    public List<Node> NextNode;
    public Vector2 NextPos;

    public PopUp Popup;
}

/// <summary>
/// Shop 아이템 정의
/// </summary>
[Serializable]
public struct ShopItemData
{
    public int ShopID;
    public string BuyName;
    public string Note;
    public int ItemID;
    public string ItemCode;
    public int ItemType;
    public int BuyItemType;
    public int BuyCount;
    public int MoneyCount;
    public bool IsBuy;
    public bool IsBlock;
    public string StartDate;
    public string EndDate;
    public string DateString;
}

public enum ShopItemType
{
    Booster,
    Skin,
    GemStone
}

[Serializable]
public struct ShardSkinData
{
    public int ShardID;
    public long SkinID;
    public bool SkinApply;
    public string SkinName;
}

[Serializable]
public struct ProfileIcon
{
    public int Index;
    public int ProfileID;
    public bool ProfileApply;
}

/// <summary>
/// None is zero, so a fresh RankingData reports no change.
/// </summary>
public enum BattleRankChangeType
{
    None = 0,
    Upper = 1,
    Lower = 2
}

/// <summary>
/// Ranks number Bronze 1 to Challenger 6 in order, so integer comparison orders them; None, zero,
/// is the default value.
/// </summary>
public enum BattleRankType
{
    None = 0,
    Bronze = 1,
    Silver = 2,
    Gold = 3,
    Platinum = 4,
    Diamond = 5,
    Challenger = 6
}

[Serializable]
public struct BattleRecordData
{
    public string ProfileName;
    public string UserName;
    public BattleRankType Rank;
    public bool Result;
}

[Serializable]
public struct RankingData
{
    public BattleRankChangeType ChangeType;
    public int RankingScore;
    public BattleRankType BattleRank;
    public int BattleCount;
    public int WinCount;
    public int LoseCount;
    public float WinAverage;
    public int CurPlacementCount;
    public int MaxPlacementCount;
}

[Serializable]
public struct TempDailyQuestData
{
    public string Title;
    public string SubTitle;
    public int CurCount;
    public int ClearCount;
    public int BounsValue;
}

public struct AttendenceData
{
    public int ID;
    public int ItemType;
    public int ItemID;
    public int ItemCount;
}

[Serializable]
public struct TargetPanelData
{
    public CardTypes.TargetType TargetType;
    public CardTypes.SectorType Sector;
    public int Index;
}



/// <summary>
/// Conditions number zero to thirteen without gaps; None is the default value.
/// </summary>
[Serializable]
public enum ConditionType
{
    None = 0,
    HpDown = 1,
    LastCard = 2,
    TurnOver = 3,
    TurnLoop = 4,
    UnitDead = 5,
    EmptyUnitField = 6,
    UnitDestroy = 7,
    VisionType = 8,
    HpOver = 9,
    CurTurnCount = 10,
    MagicDestroy = 11,
    EmptyMagicField = 12,
    MagicDamage = 13,
}

/// <summary>
/// Each member past None has a same-named string field in ConditionText.
/// </summary>
public enum LanguageType
{
    None = 0,
    KR = 1,
    EN = 2,
    JP = 3
}

[Serializable]
public struct ConditionText
{
    public string KR;
    public string EN;
    public string JP;
}

[Serializable]
public struct StorageSet
{
    public string Key;
    public GameObject Effect;
}

[Serializable]
public struct EpiMapSet
{
    public string Name;
    public GameObject Map;
}

/// <summary>
/// Starts at one, so default(FirstCondition) is an unnamed zero.
/// </summary>
public enum FirstCondition
{
	Match = 1,
	Scenario = 2,
}

public enum SecondCondition
{
	Battle = 1,
	Watch = 2,
	VisionUse = 3,
	UnitPlace = 4,
	UnitBreak = 5,
	NormalShardUse = 6,
	GoodShardUse = 7,
	EvilShardUse = 8,
	HideUse = 9,
	VisionKill = 10,
}

/// <summary>
/// ITEM_TEST is Google Play's reserved static test product id, which returns a successful purchase
/// without a real charge.
/// </summary>
public static class ProductID
{
    public const string ITEM_GEM20 = "item_gem20";
    public const string ITEM_GEM64 = "item_gem64";
    public const string ITEM_GEM220 = "item_gem200";
    public const string ITEM_GEM400 = "item_gem300";
    public const string ITEM_TEST = "android.test.purchased";
}


/// <summary>
/// Reward types number one to four; zero has no name.
/// </summary>
public enum NodeRewardType
{
    Shard = 1,
    Episode = 2,
    Gem = 3,
    Powder = 4
}

/// <summary>
/// Both payload slots exist on every reward; nothing in this struct ties which one is used to Type.
/// </summary>
public struct NodeClearRewardData
{
    public NodeRewardType Type;
    public int IntValue;
    public string StringValue;
}
