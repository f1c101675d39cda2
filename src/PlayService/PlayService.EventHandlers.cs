/*
 * Declares the completion callback signatures for battle field, quest, session, chat, battle
 * record and shuffle-shard operations. Every delegate has the same two-parameter form: an untyped
 * sender, followed by an arguments object whose type belongs to that one operation, matching the
 * standard .NET event-handler shape. Because the arguments type is fixed per delegate, a handler
 * method must declare a parameter that the named args type converts to before it can be bound.
 */
namespace PlayService {
    public delegate void CheckBattleFieldOfPartnerCompletedEventHandler(object sender, CheckBattleFieldOfPartnerCompletedEventArgs args);
    /// <summary>
    /// The AllForAI and ForAI quest callbacks take different args types, so a handler written for
    /// one does not match the other's signature.
    /// </summary>
    public delegate void CheckUserQuestAllForAICompletedEventHandler(object sender, CheckUserQuestAllForAICompletedEventArgs args);
    public delegate void CheckUserQuestForAICompletedEventHandler(object sender, CheckUserQuestForAICompletedEventArgs args);
    public delegate void CheckUserSessionCompletedEventHandler(object sender, CheckUserSessionCompletedEventArgs args);
    public delegate void EndBattleFieldCompletedEventHandler(object sender, EndBattleFieldCompletedEventArgs args);
    public delegate void EnterUserBattleRecordCompletedEventHandler(object sender, EnterUserBattleRecordCompletedEventArgs args);
    public delegate void GetBattleCommDataCompletedEventHandler(object sender, GetBattleCommDataCompletedEventArgs args);
    public delegate void GetBattleCommListAtWaitByUserCompletedEventHandler(object sender, GetBattleCommListAtWaitByUserCompletedEventArgs args);
    /// <summary>
    /// The ByField and ByFieldLast chat callbacks likewise carry distinct args types and are not
    /// interchangeable.
    /// </summary>
    public delegate void GetBattleFieldChatListByFieldCompletedEventHandler(object sender, GetBattleFieldChatListByFieldCompletedEventArgs args);
    public delegate void GetBattleFieldChatListByFieldLastCompletedEventHandler(object sender, GetBattleFieldChatListByFieldLastCompletedEventArgs args);
    public delegate void GetBattleFieldCompletedEventHandler(object sender, GetBattleFieldCompletedEventArgs args);
    public delegate void GetBattleFieldDataOfUserCompletedEventHandler(object sender, GetBattleFieldDataOfUserCompletedEventArgs args);
    public delegate void GetBattleFieldListAtWaitByUserCompletedEventHandler(object sender, GetBattleFieldListAtWaitByUserCompletedEventArgs args);
    /// <summary>
    /// Three mean-time callbacks follow (plain, per event and per rank), and each is bound to its
    /// own args type.
    /// </summary>
    public delegate void GetBattleFieldMeanTimeCompletedEventHandler(object sender, GetBattleFieldMeanTimeCompletedEventArgs args);
    public delegate void GetBattleFieldMeanTimeOfEventCompletedEventHandler(object sender, GetBattleFieldMeanTimeOfEventCompletedEventArgs args);
    public delegate void GetBattleFieldMeanTimeOfRankCompletedEventHandler(object sender, GetBattleFieldMeanTimeOfRankCompletedEventArgs args);
    /// <summary>
    /// The friend battle field callback is separate from the plain GetBattleField one above, with
    /// its own args type.
    /// </summary>
    public delegate void GetFriendBattleFieldCompletedEventHandler(object sender, GetFriendBattleFieldCompletedEventArgs args);
    public delegate void GetUserBattleListByUserCompletedEventHandler(object sender, GetUserBattleListByUserCompletedEventArgs args);
    public delegate void GetUserShuffleShardListByUserIDBattleTypeCompletedEventHandler(object sender, GetUserShuffleShardListByUserIDBattleTypeCompletedEventArgs args);
    public delegate void JoinBattleFieldCompletedEventHandler(object sender, JoinBattleFieldCompletedEventArgs args);
    public delegate void OpenBattleFieldCompletedEventHandler(object sender, OpenBattleFieldCompletedEventArgs args);
    public delegate void SendBattleCommCompletedEventHandler(object sender, SendBattleCommCompletedEventArgs args);
    public delegate void SetUserShuffleShardCompletedEventHandler(object sender, SetUserShuffleShardCompletedEventArgs args);
}
