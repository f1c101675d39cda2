/*
 * A SOAP-over-HTTP client proxy for the UserService.asmx endpoint: DornelinSOUUser derives from
 * SoapHttpClientProtocol, which sends SOAP requests to whatever address its Url property holds.
 * The constructor sets that address once, from GameSettings.ServerUrl. Each remote operation has a
 * private SendOrPostCallback field named after it, and many operations also have a public event
 * with the same stem. The class is declared partial, so other declarations of DornelinSOUUser in
 * this namespace and assembly merge into the same type and share these fields and events.
 */
namespace UserService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    public partial class DornelinSOUUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each ...OperationCompleted field is typed SendOrPostCallback, the single-object-argument
        /// delegate that SynchronizationContext.Post and Send accept. None of them has an
        /// initializer, so every one holds null until something assigns it. They are private
        /// instance fields, so each DornelinSOUUser object carries its own set and nothing is
        /// shared between two proxies.
        /// </summary>
        private System.Threading.SendOrPostCallback GetUserSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserSessionByDeviceOperationCompleted;
        
        /// <summary>
        /// A field's name stem matches its event's stem, for example
        /// CheckUserSessionOperationCompleted and CheckUserSessionCompleted. That shared stem is
        /// the only link between the two that is visible here, so renaming one side without the
        /// other breaks the visible pairing.
        /// </summary>
        private System.Threading.SendOrPostCallback CheckUserSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUsersGiftBoxOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckMiniIconByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMiniIconByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback ApplyBasicValueByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserAchivementOfDontHaveOperationCompleted;
        
        /// <summary>
        /// CreateUserInfo, InsertUserLanguage, UpdateUserInfo and GetUserInfo each get their own
        /// field, even though they touch related data. Code that uses one of them must use the
        /// matching field, because the fields are not interchangeable delegates for a shared
        /// purpose.
        /// </summary>
        private System.Threading.SendOrPostCallback CreateUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserLanguageOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SearchUserOfNickNameForFriendListOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback SwapUserInfoByAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserAuthByAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserAuthListByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserInfoAndUserAuthOperationCompleted;

        private System.Threading.SendOrPostCallback InsertUserFriendByAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserFriendOfAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserFriendListByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserInviteAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserInviteAuthGroupOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserInviteAuthOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserInviteStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInviteAuthListByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserFriendOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserInviteOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserInviteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInviteListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInvitedListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SuggestUserListForInvietOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserOnlineUpdateOperationCompleted;
        
        /// <summary>
        /// The deck-related fields follow the same one-field-per-operation rule. InsertUserDeck and
        /// InsertUserDeckAndSet are separate operations with separate callbacks, as are the deck
        /// and deck-set update and delete variants.
        /// </summary>
        private System.Threading.SendOrPostCallback InsertUserDeckOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserDeckAndSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserDeckAndSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDeckListByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserDeckAndSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserDeckSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatetUserDeckSetOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserDeckSetListByDeckOperationCompleted;
        
        /// <summary>
        /// PushUserShard and PullUserShard each hold their own callback field, so the two
        /// directions of the shard transfer are tracked independently.
        /// </summary>
        private System.Threading.SendOrPostCallback PushUserShardOperationCompleted;
        
        private System.Threading.SendOrPostCallback PullUserShardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserShardListByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserShardCheckCollectByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserShardVsCollectByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserCollectByCollectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCollectSetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback TransUserGiftToInvenOperationCompleted;
        
        private System.Threading.SendOrPostCallback TransUserGiftToInvenAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserGiftBoxListByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecordUserPushOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserQuestDailyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoUserQuestDailyRewardOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserAchievementListByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoUserUserAchievementRewardOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoUseCouponByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCouponCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckTicketByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoUseTicketByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateScenarioDataByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserScenarioByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScenarioRewardOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckAttendenceEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExtractGemShardOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckEpisodeDataByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckEpisodeDataNotUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEpisodeDataBuyConByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopItemByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDisamantleShardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDismantleShardOfPowderCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllDismantleShardOfPowderOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMakingShardOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserPossibleFunctionShardOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserSkinListOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateApplySkinByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserShardIDByShardIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBoosterPackDetailListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOfferItemByUserOperationCompleted;
        
        /// <summary>
        /// InsertUserRankData and InsertUserRank are separate operations, each with its own
        /// callback field; a callback stored in one is never reached through the other.
        /// </summary>
        private System.Threading.SendOrPostCallback InsertUserRankDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserRankOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserRankEndDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersRankingDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersRankingDataOfTopRankerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserRankOfSearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserRankRecordListOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserRecommendRegistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserRecommendDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertUserMountinDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserMountinDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserMountinDataOfUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserMountinHighRankerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMountinEventNoteByUserOperationCompleted;
        
        /// <summary>
        /// RanDomDefaultUserDeckOperationCompleted follows the same pattern as every field above:
        /// private, SendOrPostCallback-typed and null until assigned.
        /// </summary>
        private System.Threading.SendOrPostCallback RanDomDefaultUserDeckOperationCompleted;

        /// <summary>
        /// The parameterless constructor runs SoapHttpClientProtocol's default constructor first
        /// and then fixes the address with plain string concatenation. With ServerUrl "A/", Url
        /// becomes "A/SOUW/UserService.asmx"; with "A" and no trailing slash it becomes
        /// "ASOUW/UserService.asmx", so ServerUrl has to end in a slash. The concatenation runs
        /// only here, so a later change to GameSettings.ServerUrl leaves existing proxies
        /// untouched; only new instances or an explicit Url assignment pick it up.
        /// </summary>
        public DornelinSOUUser() {
            // The host comes from the server address setting (GameSettings.ServerUrl); Url can
            // still be reassigned at run time. Any replacement must be a full absolute URL to the .asmx
            // endpoint, because the SOAP request is posted to exactly this string.
            this.Url = GameSettings.ServerUrl + "SOUW/UserService.asmx";
        }

        /// <summary>
        /// These are field-like events: handlers are added with += and removed with -=, and the
        /// backing delegate is null while no handler is attached. Each event's delegate type is
        /// named after its own operation (GetUserSessionCompletedEventHandler here). A handler
        /// written for one operation's delegate type therefore cannot be attached to another
        /// operation's event without a conversion.
        /// </summary>
        public event GetUserSessionCompletedEventHandler GetUserSessionCompleted;
        
        /// <summary>
        /// CheckUserSessionByDeviceCompleted and CheckUserSessionCompleted are distinct events of
        /// distinct delegate types. A handler attached to one is not invoked through the other, so
        /// code waiting on either result has to subscribe to the one it actually calls.
        /// </summary>
        public event CheckUserSessionByDeviceCompletedEventHandler CheckUserSessionByDeviceCompleted;
        
        public event CheckUserSessionCompletedEventHandler CheckUserSessionCompleted;
        
        public event UpdateUsersGiftBoxCompletedEventHandler UpdateUsersGiftBoxCompleted;
        
        public event CheckMiniIconByUserCompletedEventHandler CheckMiniIconByUserCompleted;
        
        public event UpdateMiniIconByUserCompletedEventHandler UpdateMiniIconByUserCompleted;
        
        public event ApplyBasicValueByUserCompletedEventHandler ApplyBasicValueByUserCompleted;
        
        public event CheckUserAchivementOfDontHaveCompletedEventHandler CheckUserAchivementOfDontHaveCompleted;
        
        /// <summary>
        /// Subscribing to CreateUserInfoCompleted does not subscribe to UpdateUserInfoCompleted or
        /// GetUserInfoCompleted. Each event keeps its own invocation list on this proxy instance.
        /// </summary>
        public event CreateUserInfoCompletedEventHandler CreateUserInfoCompleted;
        
        public event InsertUserLanguageCompletedEventHandler InsertUserLanguageCompleted;
        
        public event UpdateUserInfoCompletedEventHandler UpdateUserInfoCompleted;
        
        public event GetUserInfoCompletedEventHandler GetUserInfoCompleted;
        
        public event SearchUserOfNickNameForFriendListCompletedEventHandler SearchUserOfNickNameForFriendListCompleted;
        
        /// <summary>
        /// The auth events (insert, update, swap, delete, lookups and the combined info-and-auth
        /// check) are independent of each other, and each delegate type is specific to its
        /// operation. Handlers stay attached for the lifetime of this proxy object unless they are
        /// explicitly removed with -=.
        /// </summary>
        public event InsertUserAuthCompletedEventHandler InsertUserAuthCompleted;
        
        public event UpdateUserAuthCompletedEventHandler UpdateUserAuthCompleted;
        
        public event SwapUserInfoByAuthCompletedEventHandler SwapUserInfoByAuthCompleted;
        
        public event DeleteUserAuthCompletedEventHandler DeleteUserAuthCompleted;
        
        public event GetUserAuthByAuthCompletedEventHandler GetUserAuthByAuthCompleted;
        
        public event GetUserAuthListByUserCompletedEventHandler GetUserAuthListByUserCompleted;
        
        public event CheckUserInfoAndUserAuthCompletedEventHandler CheckUserInfoAndUserAuthCompleted;

        /// <summary>
        /// The friend events are separate per operation: InsertUserFriendByAuth,
        /// CheckUserFriendOfAuth and GetUserFriendListByUser. DeleteUserFriendCompleted is declared
        /// further down in the same way.
        /// </summary>
        public event InsertUserFriendByAuthCompletedEventHandler InsertUserFriendByAuthCompleted;
        
        public event CheckUserFriendOfAuthCompletedEventHandler CheckUserFriendOfAuthCompleted;
        
        public event GetUserFriendListByUserCompletedEventHandler GetUserFriendListByUserCompleted;
        
        /// <summary>
        /// InsertUserInviteAuthCompleted and InsertUserInviteAuthGroupCompleted are different
        /// events with different handler types. A subscriber interested in both single and group
        /// invites has to attach to each one.
        /// </summary>
        public event InsertUserInviteAuthCompletedEventHandler InsertUserInviteAuthCompleted;
        
        public event InsertUserInviteAuthGroupCompletedEventHandler InsertUserInviteAuthGroupCompleted;
        
        public event CheckUserInviteAuthCompletedEventHandler CheckUserInviteAuthCompleted;
        
        public event CheckUserInviteStateCompletedEventHandler CheckUserInviteStateCompleted;
        
        public event GetUserInviteAuthListByUserCompletedEventHandler GetUserInviteAuthListByUserCompleted;
        
        public event DeleteUserFriendCompletedEventHandler DeleteUserFriendCompleted;
        
        /// <summary>
        /// The invite events, from insert and update through GetUserInviteList and
        /// GetUserInvitedList, each stand alone. Attaching to GetUserInviteListCompleted does not
        /// observe GetUserInvitedListCompleted.
        /// </summary>
        public event InsertUserInviteCompletedEventHandler InsertUserInviteCompleted;
        
        public event UpdateUserInviteCompletedEventHandler UpdateUserInviteCompleted;
        
        public event GetUserInviteListCompletedEventHandler GetUserInviteListCompleted;
        
        public event GetUserInvitedListCompletedEventHandler GetUserInvitedListCompleted;
        
        public event SuggestUserListForInvietCompletedEventHandler SuggestUserListForInvietCompleted;
        
        /// <summary>
        /// UserOnlineUpdateCompleted has its own invocation list on this proxy instance, just like
        /// the other events in this class.
        /// </summary>
        public event UserOnlineUpdateCompletedEventHandler UserOnlineUpdateCompleted;
        
        /// <summary>
        /// InsertUserDeckCompleted and InsertUserDeckAndSetCompleted are separate events, matching
        /// their separate callback fields. A handler attached to one does not see the other's
        /// result.
        /// </summary>
        public event InsertUserDeckCompletedEventHandler InsertUserDeckCompleted;
        
        public event InsertUserDeckAndSetCompletedEventHandler InsertUserDeckAndSetCompleted;
    }
}
