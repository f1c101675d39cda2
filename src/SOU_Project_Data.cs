/*
 * Serializable data holders for a player's game state: daily quests, episodes, decks, card shards,
 * achievements, scenario nodes, social login, tickets and skins. UserData aggregates them in lists
 * and dictionaries, together with the login identity and the current battle state. Several holders
 * are structs with mutating methods, so a change lands only on the copy the method runs on and
 * must be stored back into the containing list or dictionary. The FullInspector attributes group
 * UserData fields into User, Lists and BattleData categories.
 */
using FullInspector;
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Text.RegularExpressions;
[Serializable]
public struct DailyQuestData
{
    public int Index;//차후 서버 처리시 인덱스체크로 처리, 테스트중에만 쓰입니다.
    public long ID;
    public string Code;
    public string NameKr;
    public string DetailKr;

    private int TargetID;
    public int CompleteCount;
    public int TargetCount;
    public bool QuestEnd;
    public bool QuestReward;

    public int ItemType;
    public int ItemID;
    public int ItemCount;

    /// <summary>
    /// Sets both the end and reward flags together, so a rewarded quest always also counts as
    /// ended.
    /// </summary>
    public void OnReward()
    {
        QuestEnd = true;
        QuestReward = true;
    }
}


[Serializable]
public struct SOUEpisodeData
{
    public enum Type
    {
        MyEpi,
        NotEpi,
        OpenEpi,
    };

    public bool IsPackageOpen;
    public Type DataType;
    public int ID;
    public string Code;
    public string EpisodeName;
    public int StoryCount;
    public int BattleCount;

    public int EpisodeType;
    public int OpenCondition;

    public int ShopID;
    public int ItemType;
    public int ItemID;
    public int ItemCount;
    public bool IsPackage; 

    /// <summary>
    /// Only episodes of type MyEpi count as open; NotEpi and OpenEpi both give false.
    /// </summary>
    public bool IsOpen
    {
        get
        {
            return DataType == Type.MyEpi;
        }
    }
}
[Serializable]
public class DeckData
{
    public long ID;
    public string DeckName;
    public int DeckCount;
    public List<ShardData> Units = new List<ShardData>();
    public List<ShardData> Magics = new List<ShardData>();
    public DeckData()
    {

    }
    public DeckData(string name, long id)
    {
        DeckName = name;
        ID = id;
    }
    /// <summary>
    /// A deck passes only with exactly 12 units and exactly 18 magics. For example, 12 units and 17
    /// magics fails, and so do 13 units and 18 magics.
    /// </summary>
    public bool IsVaildata()
    {
        if (Units.Count == 12 && Magics.Count == 18)
            return true;

        return false;
    }
}

/// <summary>
/// This is a struct, so the mutating methods below change only the instance they are called on. A
/// value read from a dictionary or list must be changed in a local copy and then assigned back.
/// </summary>
public struct ShardData
{
    public long ID; 
    public long UserShardID;
    public int Sn;
    public int Count;
    public int SkinID;
    public CardData Data;
    public int DeckInCount;
    public bool IsLimit;
    /// <summary>
    /// A shard is locked when none are owned or when the limit flag has been set by
    /// IncreaseCountByCheck.
    /// </summary>
    public bool IsLock
    {
        get
        {
            if (Count == 0 || IsLimit)
                return true;

            return false;
        }
    }
    /// <summary>
    /// 0보다 작을 수 없음
    /// </summary>
    /// <returns></returns>
    public int DecreaseCount()
    {
        // The clamp keeps the result at zero or above. A Count of 0 becomes -1 and is then reset
        // to 0, so repeated calls return 0.
        Count--;
        if (Count <= 0) Count = 0;

        return Count;
    }
    /// <summary>
    /// 기본 카드적용
    /// </summary>
    /// <param name="count"></param>
    /// <returns></returns>
    public int IncreaseCount(int count = 1)
    {
        // The count has no upper bound and no check against IsLimit. A negative argument lowers
        // Count without clamping.
        Count += count;

        return Count;
    }
    public void DecreaseDeckInCount()
    {
        if (DeckInCount > 0) DeckInCount--;
    }
    /// <summary>
    /// This returns false and clamps Count down to value when Count is already at or above value.
    /// Otherwise it adds one. Example: Count 2 and value 3 gives Count 3, sets IsLimit and returns
    /// true; the next call returns false.
    /// </summary>
    public bool IncreaseCountByCheck(int value)
    {
        if (Count >= value)
        {
            Count = value;
            return false;
        }

        Count++;

        if (Count == value)
            IsLimit = true;

        return true;
    }

    /// <summary>
    /// 수치를 체크합니다.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public bool CountCheck(int value)
    {
        // When Count is at or above value, it is clamped to value and the method returns false.
        // Below value, Count stays unchanged and the method returns true.
        if (Count >= value)
        {
            Count = value;
            return false;
        }
        if (Count == value)
            IsLimit = true;

        return true;
    }
}
[Serializable]
public class AchievementData
{
    public int Index;//차후 서버 처리시 인덱스체크로 처리, 테스트중에만 쓰입니다.
    public long ID;
    public int AchievementID;
    public string NameKr;
    public string DetailKr;

    public int AchievementType;
    public int ConditionType;
    public int TargetID;
    public int TargetCount;
    public int CompleteCount;

    public int ItemType;
    public int ItemID;
    public int ItemCount;

    public bool AchievementEnd;
    public bool AchievementReward;

    public void OnReward()
    {
        AchievementEnd = true;
        AchievementReward = true;
    }

    /// <summary>
    /// The achievement flags map to a sort state. With End false the state is LOCK. With End true
    /// and Reward false it is UNLOCK. With both flags true it is OPEN, which is the state OnReward
    /// produces.
    /// </summary>
    public Achievement.SortType ProgressType
    {
        get
        {
            return AchievementEnd
                   ? (AchievementReward
                      ? Achievement.SortType.OPEN
                      : Achievement.SortType.UNLOCK)
                   : Achievement.SortType.LOCK;
        }
    }
}

[Serializable]
public class NodeData
{
    public int NodeID;
    public SOUNode.ScenarioType ScenarioType;

    public int ClearCount;
    public int ClearRank;

    /// <summary>
    /// A node counts as cleared after at least one clear; ClearRank is not consulted.
    /// </summary>
    public bool IsClear
    {
        get
        {
            return ClearCount > 0;
        }
    }

    public bool IsOpen;
    public string[] ClearCards;
}
[Serializable]
public struct SocialUserData
{
    public enum Platform
    {
        Google = 1,
        FaceBook = 2,
        China = 3,
    }
    public Platform PlatformType;
    public string SocialId;
    public string SocialToken;
    public string Url;
    /// <summary>
    /// This fills all three strings with the same value and fixes the platform to China.
    /// </summary>
    public void SetDummyData(string dummyValue)
    {
        PlatformType = Platform.China;
        SocialId = dummyValue;
        SocialToken = dummyValue;
        Url = dummyValue;
    }

    public override string ToString()
    {
        // The platform is written as its integer value, so Google prints as "Platform:1".
        return string.Format("Platform:{0}/SocialId:{1}/SocialToken:{2}/Url:{3}", (int)PlatformType, SocialId, SocialToken, Url);
    }
}

[Serializable]
public struct TicketData
{
    public int TicketID;
    public int TicketCount;

    public void SetCount(int count)
    {
        TicketCount = count;
    }
    /// <summary>
    /// 티켓 삭감후 1이하일 경우 0리턴합니다.
    /// 0일경우 저장해주는 패킷을 보내주어야함
    /// </summary>
    /// <returns></returns>
    public bool DecreaseCount()
    {
        // This returns true only when the count reaches zero after the decrement; 1 becomes 0 and
        // returns true, while 3 becomes 2 and returns false. A count already at 0 stays 0 and also
        // returns true.
        TicketCount--;
        if (TicketCount <= 0)
        {
            TicketCount = 0;
        }
        else
        return false;

        return true;
    }
}
[Serializable]
public class UserData
{
    #region Generalized
    private int platformID;
    [InspectorCategory("User")]
    public string DeviceID;
    [InspectorCategory("User")]
    public string UserKey = string.Empty;
    [InspectorCategory("User")]
    public long UserID;

    Regex reg;
    /// <summary>
    /// Expects "id,key": "42,abc" sets UserID to 42 and UserKey to "abc". A missing comma leaves no
    /// second element, so list[1] throws, and a non-numeric first part makes Convert.ToInt64 throw.
    /// </summary>
    public void SetUserIdAndSession(string data)
    {
        // The regex is built on first use and then reused on later calls.
        if (reg == null) reg = new Regex(",");

        string[] list = reg.Split(data);
        UserID = Convert.ToInt64(list[0]);
        UserKey = list[1];
    }
    [InspectorCategory("User")]
    public SocialUserData SocialData = new SocialUserData();
    #endregion

    #region 닉네임, 재화, 능력치

    public enum InfoField
    {
        NickName = 1,
        Powder = 2,
        GemStone = 3,
        PlayState = 4
    }

    public enum State
    {
        OFFLINE = 0,
        ONLINE = 1,
        VSBATTLE = 2,
        VOBATTLE = 3,
        SNBATTLE = 4, 
        BOSSTING = 5
    }
    [InspectorCategory("User")]
    public string NickName;
    [InspectorCategory("User")]
    public int Powder;
    [InspectorCategory("User")]
    public int GemStone;
    [InspectorCategory("User")]
    public State PlayState;

    #endregion

    #region 프로필 데이터 리스트

    public List<ProfileIcon> ProfileList = new List<ProfileIcon>();

    private ProfileIcon _ApplyProfile;

    #endregion

    #region 퀘스트 데이터 리스트

    public List<DailyQuestData> DailyQuestList = new List<DailyQuestData>();
    [InspectorCategory("User")]
    public bool IsDayCheckState;
    [InspectorCategory("User")]
    public int CurAttendenceCount;

    #endregion

    #region 업적 데이터 리스트

    public List<AchievementData> AchievementList = new List<AchievementData>();

    #endregion

    #region 에피소드 데이터 리스트
    [InspectorCategory("Lists")]
    public List<SOUEpisodeData> EpisodeDataList = new List<SOUEpisodeData>();

    [InspectorCategory("Lists")]
    public Dictionary<int, SOUEpisodeData> PackageDataList = new Dictionary<int, SOUEpisodeData>();

    #endregion

    #region 인벤토리 데이터 리스트

    public bool IsValidateInven;
    /// <summary>
    /// Holds ShardData by value, so Inventory[key] returns a copy and the entry must be reassigned
    /// after a change.
    /// </summary>
    public Dictionary<int, ShardData> Inventory = new Dictionary<int, ShardData>();
    #endregion

    #region 덱 데이터

    [InspectorCategory("User")]
    public long SelectedDeckID;
    public Dictionary<long, DeckData> DeckList = new Dictionary<long, DeckData>();
    /// <summary>
    /// Returns null when SelectedDeckID has no entry in DeckList, for example before any deck is
    /// selected.
    /// </summary>
    public DeckData SelectDeckData
    {
        get
        {
            if (DeckList.ContainsKey(SelectedDeckID))
                return DeckList[SelectedDeckID];

            return null;
        }
    }
    #endregion

    #region 티켓 데이터
    public Dictionary<int, TicketData> MyTicketData = new Dictionary<int, TicketData>();
    #endregion

    #region 스킨 데이터
    [InspectorCategory("Lists")]
    public Dictionary<int, Dictionary<long, ShardSkinData>> MyShardSkinData = new Dictionary<int, Dictionary<long, ShardSkinData>>();

    [InspectorCategory("Lists")]
    public Dictionary<int, int> MyShardIDBySkinID = new Dictionary<int, int>();
    /// <summary>
    /// Returns 0 when no skin is recorded for the given sn.
    /// </summary>
    public int GetMyShardSkinID(int sn)
    {
        if (MyShardIDBySkinID.ContainsKey(sn))
            return MyShardIDBySkinID[sn];

        return 0;
    }
    #endregion
    #region BattleData
    public int CurBattleType;
    
    [InspectorCategory("BattleData")]
    public long BattleFieldID;
    [InspectorCategory("BattleData")]
    public int CommCount;
    [InspectorCategory("BattleData")]
    public bool BattleFieldOwner;
    [InspectorCategory("BattleData")]
    public long BattleOtherUserID;
    [InspectorCategory("BattleData")]
    public SOUWebService.BattleFieldInfo LastBattleFieldInfo;
    [InspectorCategory("BattleData")]
    public RankingData MyRankingData = new RankingData();

    public bool MyTurn
    {
        get
        {
            // True when the ownership flag matches the first-turn flag. The owner moves when
            // FirstTurn is true, and the other player moves when FirstTurn is false.
            return BattleFieldOwner == LastBattleFieldInfo.FirstTurn;
        }
    }
    #endregion
    public ProfileIcon ApplyProfile
    {
        set
        {
            _ApplyProfile = value;
        }
    }

    public string ApplyProfileID
    {
        get
        {
            // A profile ID of 0 maps to "1", so callers always receive a non-zero ID string.
            if (_ApplyProfile.ProfileID.Equals(0))
            {
                return "1";
            }

            return _ApplyProfile.ProfileID.ToString();
        }
    }

    #region Gettter

    public int PlatformID
    {
        get
        {
            return platformID;
        }
    }

    public SOUWebService.PlatformType PlatformType
    {
        get
        {
            // This casts the stored integer back to the enum; SetPlatform writes the same integer.
            return (SOUWebService.PlatformType)platformID;
        }
    }

    #endregion

    #region Setter
    public void SetPlatform(SOUWebService.PlatformType platform)
    {
        platformID = (int)platform;
    }

    #endregion
    /// <summary>
    /// Only the opponent, field ID and CommCount are reset; BattleFieldOwner, LastBattleFieldInfo
    /// and CurBattleType keep their values.
    /// </summary>
    public void RemoveBattleFieldData()
    {
        BattleOtherUserID = 0;
        BattleFieldID = 0;
        CommCount = 0;
    }
    /// <summary>
    /// Resets the login identity and the listed collections. NickName, currencies, tickets, skins,
    /// the selected deck ID and the battle fields keep their values.
    /// </summary>
    public void Clear()
    {
        DeviceID = null;
        UserID = 0;
        UserKey = null;

        ProfileList.Clear();
        DailyQuestList.Clear();
        AchievementList.Clear();
        EpisodeDataList.Clear();
        PackageDataList.Clear();
        Inventory.Clear();
        DeckList.Clear();
    }
}
