// 클라이언트 코드 집합
public static class SOUCode
{
    #region product ID

    /// <summary>
    /// Shop ids skip 6; SHOPID_SKIN is 7, the same number as ITEM_SKIN. These are const, so their
    /// values are compiled into every caller and changing one needs those callers rebuilt.
    /// </summary>
    public const int SHOPID_GEM_20 = 2;
    public const int SHOPID_GEM_64 = 3;
    public const int SHOPID_GEM_220 = 4;
    public const int SHOPID_GEM_400 = 5;
    public const int SHOPID_SKIN = 7;

    #endregion

    #region quest type

    /// <summary>
    /// Quest type numbers start at zero, so an unset int reads as the normal type.
    /// </summary>
    public const int QUEST_NORMALTYPE = 0;
    public const int QUEST_BATTLETYPE = 1;
    public const int QUEST_SCENARIOTYPE = 2;

    #endregion

    #region Condition Type

    /// <summary>
    /// Condition numbers are not in declaration order: 1 to 4 here, then 8 and 9, with 5 to 7
    /// below.
    /// </summary>
    public const int QUEST_BATTLECON = 1;
    public const int QUEST_USEVISIONCON = 2;
    public const int QUEST_USEUNITCON = 3;
    public const int QUEST_BREAKUNITCON = 4;
    public const int QUEST_AMBUSHCON = 8;
    public const int QUEST_BREAKVISIONCON = 9;

    public const int QUEST_USENEUTRALCON = 5;
    public const int QUEST_USEGOODCON = 6;
    public const int QUEST_USEBADCON = 7;


    /// <summary>
    /// These reuse 1 to 3 from the battle conditions above, so a number only has meaning together
    /// with the group it was read for.
    /// </summary>
    public const int QUEST_GETSHARD = 1;
    public const int QUEST_DISMANTLESHARD = 2;
    public const int QUEST_MAKINGSHARD = 3;

    public const int QUEST_DARKSTARCLEAR = 100;

    /// <summary>
    /// Also 1, the same value as QUEST_BATTLECON and QUEST_GETSHARD.
    /// </summary>
    public const int QUEST_SCENARIOWATCHCON = 1;

    #endregion


    #region item type (아이템의 정의)

    public const int ITEM_GEM = 1;
    public const int ITEM_POWDER = 2;
    public const int ITEM_SHARD = 3;
    public const int ITEM_DISMANTLEGEM = 4;
    public const int ITEM_DISMANTLEPOWDER = 5;
    public const int ITEM_EXTRACTGEM = 6;
    public const int ITEM_SKIN = 7;
    public const int ITEM_BOOSTERPACK = 8;
    public const int ITEM_BOOSTERPACKTICKET = 9;
    public const int ITEM_EPISODE = 10;
    public const int ITEM_MINIPOFILE = 11;

    #endregion

    #region Scene Type (혼란 방지)
    public const int SCENE_STORY = 1;
    public const int SCENE_BATTLE = 2;
    public const int SCENE_BOSS = 3;
    #endregion

    public const int TICKET_BOOSTERPACK = 1;

    #region soul state

    /// <summary>
    /// Offline is zero, so an unset int state reads as offline.
    /// </summary>
    public const int STATE_OFFLINE = 0;
    public const int STATE_ONLINE = 1;
    public const int STATE_VSBATTLE = 2;
    public const int STATE_VOBATTLE = 3;
    public const int STATE_SNBATTLE = 4;
    public const int STATE_BOSSTING = 5;

    #endregion

    #region BattleType

    public const int BATTLE_SCENARIO = 1;
    public const int BATTLE_FIELD = 2;
    public const int BATTLE_RANKING = 3;
    public const int BATTLE_FRIEND = 4;
    public const int BATTLE_EVENT = 5;


    #endregion
}
