/*
 * Declares, for the user service's asynchronous calls, the handler delegate types and the
 * completion argument classes those handlers receive. Each delegate takes the sender and its
 * matching args class; each args class passes error, cancellation flag and caller token to
 * AsyncCompletedEventArgs and keeps the raw reply array. A handler reads Error and Cancelled from
 * the base and then Result, which repeats the outcome check and casts the first reply element to
 * EventResult or DataSet. Nothing here holds state across calls.
 */
namespace UserService {
    
    // Completion handlers of the operations' Async calls, one per operation.
    public delegate void CheckUserInfoAndUserAuthCompletedEventHandler(object sender, CheckUserInfoAndUserAuthCompletedEventArgs args);
    /// <summary>
    /// Invoked with the args class named in its signature; every handler attached to the same event
    /// receives one shared args instance.
    /// </summary>
    public delegate void CheckUserInviteAuthCompletedEventHandler(object sender, CheckUserInviteAuthCompletedEventArgs args);
    /// <summary>
    /// A handler should test args.Error before args.Result, since Result throws
    /// TargetInvocationException when the call failed.
    /// </summary>
    public delegate void CheckUserInviteStateCompletedEventHandler(object sender, CheckUserInviteStateCompletedEventArgs args);
    /// <summary>
    /// Its args expose an EventResult; reading it after a cancelled call throws
    /// InvalidOperationException instead.
    /// </summary>
    public delegate void CheckUserPossibleFunctionShardCompletedEventHandler(object sender, CheckUserPossibleFunctionShardCompletedEventArgs args);
    /// <summary>
    /// Handlers run in the order they were attached; the sender is the same object for all of them.
    /// </summary>
    public delegate void CheckUserRankEndDataCompletedEventHandler(object sender, CheckUserRankEndDataCompletedEventArgs args);
    /// <summary>
    /// sender is typed as object, so a handler needing the calling object must cast it itself.
    /// </summary>
    public delegate void CheckUserSessionCompletedEventHandler(object sender, CheckUserSessionCompletedEventArgs args);
    public delegate void CheckUserSessionByDeviceCompletedEventHandler(object sender, CheckUserSessionByDeviceCompletedEventArgs args);
    /// <summary>
    /// The args this handler gets carry a DataSet rather than an EventResult, so the body must read
    /// tables, not a result code.
    /// </summary>
    public delegate void CheckUserSkinListCompletedEventHandler(object sender, CheckUserSkinListCompletedEventArgs args);
    /// <summary>
    /// Receives the coupon-creation outcome; args.UserState gives back whatever token the caller
    /// passed, telling apart several calls in flight.
    /// </summary>
    public delegate void CreateCouponCodeCompletedEventHandler(object sender, CreateCouponCodeCompletedEventArgs args);
    /// <summary>
    /// If one handler in the invocation list throws, the handlers after it are not called.
    /// </summary>
    public delegate void CreateUserInfoCompletedEventHandler(object sender, CreateUserInfoCompletedEventArgs args);
    public delegate void DeleteUserAuthCompletedEventHandler(object sender, DeleteUserAuthCompletedEventArgs args);
    public delegate void DeleteUserDeckAndSetCompletedEventHandler(object sender, DeleteUserDeckAndSetCompletedEventArgs args);
    public delegate void DeleteUserFriendCompletedEventHandler(object sender, DeleteUserFriendCompletedEventArgs args);
    /// <summary>
    /// Several coupon uses can be outstanding at once; only UserState distinguishes whose
    /// completion this is.
    /// </summary>
    public delegate void DoUseCouponByUserCompletedEventHandler(object sender, DoUseCouponByUserCompletedEventArgs args);
    public delegate void DoUseTicketByUserCompletedEventHandler(object sender, DoUseTicketByUserCompletedEventArgs args);
    public delegate void DoUserQuestDailyRewardCompletedEventHandler(object sender, DoUserQuestDailyRewardCompletedEventArgs args);
    public delegate void DoUserUserAchievementRewardCompletedEventHandler(object sender, DoUserUserAchievementRewardCompletedEventArgs args);
    /// <summary>
    /// Its args carry an EventResult even though the operation name begins with Get.
    /// </summary>
    public delegate void GetAllDismantleShardOfPowderCompletedEventHandler(object sender, GetAllDismantleShardOfPowderCompletedEventArgs args);
    /// <summary>
    /// Paired with a DataSet-returning args class; a handler changing the tables changes them for
    /// every later handler too.
    /// </summary>
    public delegate void GetBoosterPackDetailListCompletedEventHandler(object sender, GetBoosterPackDetailListCompletedEventArgs args);
    public delegate void GetCollectSetListCompletedEventHandler(object sender, GetCollectSetListCompletedEventArgs args);
    public delegate void GetDismantleShardOfPowderCountCompletedEventHandler(object sender, GetDismantleShardOfPowderCountCompletedEventArgs args);
    /// <summary>
    /// Receives an EventResult; a failed call reaches the handler with Error set rather than by an
    /// exception thrown at the caller.
    /// </summary>
    public delegate void GetEpisodeDataBuyConByUserCompletedEventHandler(object sender, GetEpisodeDataBuyConByUserCompletedEventArgs args);
    public delegate void GetExtractGemShardCompletedEventHandler(object sender, GetExtractGemShardCompletedEventArgs args);
    public delegate void GetOfferItemByUserCompletedEventHandler(object sender, GetOfferItemByUserCompletedEventArgs args);
    public delegate void GetScenarioRewardCompletedEventHandler(object sender, GetScenarioRewardCompletedEventArgs args);
    /// <summary>
    /// The shop lookup reports through an EventResult, not a list, despite the Get prefix.
    /// </summary>
    public delegate void GetShopItemByUserCompletedEventHandler(object sender, GetShopItemByUserCompletedEventArgs args);
    public delegate void GetUserAuthByAuthCompletedEventHandler(object sender, GetUserAuthByAuthCompletedEventArgs args);
    public delegate void GetUserAuthListByUserCompletedEventHandler(object sender, GetUserAuthListByUserCompletedEventArgs args);
    public delegate void GetUserDeckListByUserCompletedEventHandler(object sender, GetUserDeckListByUserCompletedEventArgs args);
    public delegate void GetUserDeckSetListByDeckCompletedEventHandler(object sender, GetUserDeckSetListByDeckCompletedEventArgs args);
    /// <summary>
    /// Handler receives the friend list as a DataSet through Result; a null element there means no
    /// reply object, not an error.
    /// </summary>
    public delegate void GetUserFriendListByUserCompletedEventHandler(object sender, GetUserFriendListByUserCompletedEventArgs args);
    public delegate void GetUserGiftBoxListByUserCompletedEventHandler(object sender, GetUserGiftBoxListByUserCompletedEventArgs args);
    /// <summary>
    /// Its args return a DataSet; the cast happens on each read of Result, not when the handler is
    /// invoked.
    /// </summary>
    public delegate void GetUserInfoCompletedEventHandler(object sender, GetUserInfoCompletedEventArgs args);
    public delegate void GetUserInviteAuthListByUserCompletedEventHandler(object sender, GetUserInviteAuthListByUserCompletedEventArgs args);
    public delegate void GetUserInviteListCompletedEventHandler(object sender, GetUserInviteListCompletedEventArgs args);
    public delegate void GetUserInvitedListCompletedEventHandler(object sender, GetUserInvitedListCompletedEventArgs args);
    public delegate void GetUserMountinDataOfUserCompletedEventHandler(object sender, GetUserMountinDataOfUserCompletedEventArgs args);
    public delegate void GetUserMountinHighRankerCompletedEventHandler(object sender, GetUserMountinHighRankerCompletedEventArgs args);
    /// <summary>
    /// Search results come back as a DataSet through the args; Cancelled should be tested, since
    /// Result throws once it is true.
    /// </summary>
    public delegate void GetUserRankOfSearchCompletedEventHandler(object sender, GetUserRankOfSearchCompletedEventArgs args);
    public delegate void GetUserRankRecordListCompletedEventHandler(object sender, GetUserRankRecordListCompletedEventArgs args);
    public delegate void GetUserRecommendDataCompletedEventHandler(object sender, GetUserRecommendDataCompletedEventArgs args);
    public delegate void GetUserScenarioByUserCompletedEventHandler(object sender, GetUserScenarioByUserCompletedEventArgs args);
    public delegate void GetUserSessionCompletedEventHandler(object sender, GetUserSessionCompletedEventArgs args);
    public delegate void GetUserShardCheckCollectByUserCompletedEventHandler(object sender, GetUserShardCheckCollectByUserCompletedEventArgs args);
    public delegate void GetUserShardIDByShardIDCompletedEventHandler(object sender, GetUserShardIDByShardIDCompletedEventArgs args);
    public delegate void GetUserShardListByUserCompletedEventHandler(object sender, GetUserShardListByUserCompletedEventArgs args);
    public delegate void GetUserShardVsCollectByUserCompletedEventHandler(object sender, GetUserShardVsCollectByUserCompletedEventArgs args);
    /// <summary>
    /// Ranking data arrives as a DataSet; the top-ranker variant below has its own delegate and
    /// args type, so the two need separate handlers.
    /// </summary>
    public delegate void GetUsersRankingDataCompletedEventHandler(object sender, GetUsersRankingDataCompletedEventArgs args);
    /// <summary>
    /// Separate delegate from the one above although the args shape is identical.
    /// </summary>
    public delegate void GetUsersRankingDataOfTopRankerCompletedEventHandler(object sender, GetUsersRankingDataOfTopRankerCompletedEventArgs args);
    public delegate void InsertUserAuthCompletedEventHandler(object sender, InsertUserAuthCompletedEventArgs args);
    public delegate void InsertUserDeckCompletedEventHandler(object sender, InsertUserDeckCompletedEventArgs args);
    public delegate void InsertUserDeckAndSetCompletedEventHandler(object sender, InsertUserDeckAndSetCompletedEventArgs args);
    public delegate void InsertUserDeckSetCompletedEventHandler(object sender, InsertUserDeckSetCompletedEventArgs args);
    /// <summary>
    /// Friend insertion reports an EventResult; the handler must read ResultCode to learn the
    /// outcome beyond success of the call itself.
    /// </summary>
    public delegate void InsertUserFriendByAuthCompletedEventHandler(object sender, InsertUserFriendByAuthCompletedEventArgs args);
    public delegate void InsertUserInviteCompletedEventHandler(object sender, InsertUserInviteCompletedEventArgs args);
    public delegate void InsertUserInviteAuthCompletedEventHandler(object sender, InsertUserInviteAuthCompletedEventArgs args);
    public delegate void InsertUserInviteAuthGroupCompletedEventHandler(object sender, InsertUserInviteAuthGroupCompletedEventArgs args);
    public delegate void InsertUserLanguageCompletedEventHandler(object sender, InsertUserLanguageCompletedEventArgs args);
    public delegate void InsertUserMountinDataCompletedEventHandler(object sender, InsertUserMountinDataCompletedEventArgs args);
    /// <summary>
    /// Unlike the other Insert operations here, its args carry a DataSet.
    /// </summary>
    public delegate void InsertUserQuestDailyCompletedEventHandler(object sender, InsertUserQuestDailyCompletedEventArgs args);
    public delegate void InsertUserRankCompletedEventHandler(object sender, InsertUserRankCompletedEventArgs args);
    public delegate void InsertUserRankDataCompletedEventHandler(object sender, InsertUserRankDataCompletedEventArgs args);
    public delegate void InsertUserRecommendRegistCompletedEventHandler(object sender, InsertUserRecommendRegistCompletedEventArgs args);
    /// <summary>
    /// Pull and push of shards have separate delegates, each tied to its own args class.
    /// </summary>
    public delegate void PullUserShardCompletedEventHandler(object sender, PullUserShardCompletedEventArgs args);
    public delegate void PushUserShardCompletedEventHandler(object sender, PushUserShardCompletedEventArgs args);
    /// <summary>
    /// Receives an EventResult for the random default deck; the sender is passed as object.
    /// </summary>
    public delegate void RanDomDefaultUserDeckCompletedEventHandler(object sender, RanDomDefaultUserDeckCompletedEventArgs args);
    public delegate void RecordUserPushCompletedEventHandler(object sender, RecordUserPushCompletedEventArgs args);
    /// <summary>
    /// Its args return a DataSet of matching users; a handler should treat a null Result as no
    /// reply.
    /// </summary>
    public delegate void SearchUserOfNickNameForFriendListCompletedEventHandler(object sender, SearchUserOfNickNameForFriendListCompletedEventArgs args);
    public delegate void SuggestUserListForInvietCompletedEventHandler(object sender, SuggestUserListForInvietCompletedEventArgs args);
    public delegate void SwapUserInfoByAuthCompletedEventHandler(object sender, SwapUserInfoByAuthCompletedEventArgs args);
    /// <summary>
    /// Single-gift and all-gift transfers have separate delegates, so attaching one does not catch
    /// the other's completions.
    /// </summary>
    public delegate void TransUserGiftToInvenCompletedEventHandler(object sender, TransUserGiftToInvenCompletedEventArgs args);
    public delegate void TransUserGiftToInvenAllCompletedEventHandler(object sender, TransUserGiftToInvenAllCompletedEventArgs args);
    public delegate void UpdateApplySkinByUserCompletedEventHandler(object sender, UpdateApplySkinByUserCompletedEventArgs args);
    public delegate void UpdateDisamantleShardCompletedEventHandler(object sender, UpdateDisamantleShardCompletedEventArgs args);
    /// <summary>
    /// Receives the making-shard outcome as an EventResult, after the base's error and cancellation
    /// checks.
    /// </summary>
    public delegate void UpdateMakingShardCompletedEventHandler(object sender, UpdateMakingShardCompletedEventArgs args);
    public delegate void UpdateMiniIconByUserCompletedEventHandler(object sender, UpdateMiniIconByUserCompletedEventArgs args);
    public delegate void UpdateMountinEventNoteByUserCompletedEventHandler(object sender, UpdateMountinEventNoteByUserCompletedEventArgs args);
    /// <summary>
    /// Scenario updates report an EventResult; exceptions thrown inside a handler are not caught by
    /// the args class.
    /// </summary>
    public delegate void UpdateScenarioDataByUserCompletedEventHandler(object sender, UpdateScenarioDataByUserCompletedEventArgs args);
    public delegate void UpdateUserAuthCompletedEventHandler(object sender, UpdateUserAuthCompletedEventArgs args);
    public delegate void UpdateUserDeckAndSetCompletedEventHandler(object sender, UpdateUserDeckAndSetCompletedEventArgs args);
    public delegate void UpdateUserInfoCompletedEventHandler(object sender, UpdateUserInfoCompletedEventArgs args);
    /// <summary>
    /// Invite updates complete through this handler with an EventResult in the args.
    /// </summary>
    public delegate void UpdateUserInviteCompletedEventHandler(object sender, UpdateUserInviteCompletedEventArgs args);
    public delegate void UpdateUserMountinDataCompletedEventHandler(object sender, UpdateUserMountinDataCompletedEventArgs args);
    public delegate void UpdateUsersGiftBoxCompletedEventHandler(object sender, UpdateUsersGiftBoxCompletedEventArgs args);
    public delegate void UpdatetUserDeckSetCompletedEventHandler(object sender, UpdatetUserDeckSetCompletedEventArgs args);
    /// <summary>
    /// The last delegate here; like the rest it returns void, so handlers cannot pass a value back
    /// to the raiser.
    /// </summary>
    public delegate void UserOnlineUpdateCompletedEventHandler(object sender, UserOnlineUpdateCompletedEventArgs args);
    
    // Completion args built by the On<Op>Completed callbacks: Result rethrows the call's error, else
    // casts the first reply value to the operation's return type.
    public class CheckAttendenceEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Holds the reply array exactly as passed in; the class never copies it or checks its
        /// length.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Only code in this assembly can construct it, since the constructor is internal; the
        /// three outcome values go to the base, which exposes them as Error, Cancelled and
        /// UserState.
        /// </summary>
        internal CheckAttendenceEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns an EventResult only when Error is null and Cancelled is false; otherwise the
        /// base throws, TargetInvocationException carrying Error as its inner exception, or
        /// InvalidOperationException for cancellation, with Error checked first.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckEpisodeDataByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        /// <summary>
        /// A null results is stored without complaint; the failure appears only when Result indexes
        /// it.
        /// </summary>
        internal CheckEpisodeDataByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet reply; the same reference comes back on every read, so a table changed by one
        /// reader is seen by the next.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class CheckEpisodeDataNotUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckEpisodeDataNotUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Same DataSet cast as the ByUser class above; the two differ only in name, so a handler
        /// written for one cannot take the other's args.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class CheckTicketByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckTicketByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A null first element yields a null DataSet without error, so callers must test for null
        /// before reading Tables.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class CheckUserAchievementListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserAchievementListByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// If the reply array is empty, this read throws IndexOutOfRangeException after the outcome
        /// check passes.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class CheckUserAchivementOfDontHaveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserAchivementOfDontHaveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Cast to EventResult; should the first element hold a DataSet instead, the read throws
        /// InvalidCastException.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserCollectByCollectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserCollectByCollectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the collect check; nothing is cached, so every read repeats the outcome
        /// check.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserFriendOfAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserFriendOfAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the friend check; the cast alone says nothing about the check's answer,
        /// which sits in the EventResult's members.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserInfoAndUserAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserInfoAndUserAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Pairs with CheckUserInfoAndUserAuthCompletedEventHandler above; the handler gets this
        /// instance and reaches the EventResult through this property.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserInviteAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserInviteAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Each read repeats RaiseExceptionIfNecessary, so a failed call throws on every access,
        /// not only the first.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserInviteStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserInviteStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the invite state; a null element returns null, which a handler must not
        /// dereference.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserPossibleFunctionShardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserPossibleFunctionShardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult; Cancelled is checked only after Error, so a failed and cancelled call
        /// surfaces as TargetInvocationException.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserRankEndDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserRankEndDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the rank end data, reached only after the outcome check succeeds.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserSkinListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserSkinListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet for the skin list, the args of the CheckUserSkinList delegate above.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class CreateCouponCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CreateCouponCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for coupon creation; the element is cast, not converted, so another type
        /// throws InvalidCastException.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CreateUserInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CreateUserInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for user creation; reading it on a cancelled call throws
        /// InvalidOperationException.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class DeleteUserAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteUserAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the auth deletion, read from the first reply element.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class DeleteUserDeckAndSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteUserDeckAndSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult; deck and set deletion report through one result rather than one per item.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class DeleteUserFriendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DeleteUserFriendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the friend deletion; a null results array throws NullReferenceException
        /// here.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class DoUseCouponByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DoUseCouponByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for coupon use; test Error first, since this getter throws when the call
        /// failed.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class DoUseTicketByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DoUseTicketByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for ticket use, same check-then-cast as the coupon class above.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class DoUserQuestDailyRewardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DoUserQuestDailyRewardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the daily quest reward; the value is the same object on every read.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class DoUserUserAchievementRewardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal DoUserUserAchievementRewardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the achievement reward; the base's outcome check always runs before the
        /// cast.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetAllDismantleShardOfPowderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAllDismantleShardOfPowderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns EventResult although the operation begins with Get; the powder-count class below
        /// does the same.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetBoosterPackDetailListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBoosterPackDetailListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of booster pack details; an empty reply array throws IndexOutOfRangeException
        /// here.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetCollectSetListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCollectSetListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of collect sets; a null element gives a null result, not an empty DataSet.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetDismantleShardOfPowderCountCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetDismantleShardOfPowderCountCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult, so any count comes through the EventResult's members rather than a table.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetEpisodeDataBuyConByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetEpisodeDataBuyConByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the episode purchase data, read after the outcome check.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetExtractGemShardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetExtractGemShardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the gem shard extraction; each read repeats the check.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetOfferItemByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetOfferItemByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of offer items; shared by reference with every reader of this args instance.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetScenarioRewardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetScenarioRewardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the scenario reward; a DataSet element would throw InvalidCastException.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetShopItemByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetShopItemByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult, not a DataSet, despite the Get prefix; handlers must read its members, not
        /// tables.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetUserAuthByAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserAuthByAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet for the lookup by auth; null when the first element is null.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserAuthListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserAuthListByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of a user's auth list, after the base's check for error and cancellation.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserDeckListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserDeckListByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of decks; the set list below is a separate operation with its own args class.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserDeckSetListByDeckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserDeckSetListByDeckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of the sets in one deck; the same reference on every read.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserFriendListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserFriendListByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of friends; test Cancelled first, since reading here after cancellation throws
        /// InvalidOperationException.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserGiftBoxListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserGiftBoxListByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of gift box entries; one reader's row changes are seen by later readers.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of user info; a failed call throws TargetInvocationException with Error inside.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserInviteAuthListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserInviteAuthListByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of invite auths; an empty reply array fails here, not in the constructor.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserInviteListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserInviteListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of invites sent; the invited list below is its own class with the same shape.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserInvitedListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserInvitedListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of invites received; separate type from the one above.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserMountinDataOfUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserMountinDataOfUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult, while the high-ranker class below returns a DataSet, so the two need
        /// different casts.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetUserMountinHighRankerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserMountinHighRankerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of high rankers, cast from the first reply element.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserRankOfSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserRankOfSearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of rank search results; a null element gives null without error.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserRankRecordListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserRankRecordListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of rank records; nothing is cached between reads.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserRecommendDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserRecommendDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for recommend data, not a DataSet.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetUserScenarioByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserScenarioByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of the user's scenario data, read after the outcome check.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserShardCheckCollectByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserShardCheckCollectByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet for the shard collect check; shared by reference with every reader.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserShardIDByShardIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserShardIDByShardIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the shard ID lookup, despite the Get prefix.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetUserShardListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserShardListByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of the user's shards; empty reply array throws IndexOutOfRangeException.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserShardVsCollectByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserShardVsCollectByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet comparing shards with collects; a null element yields null.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUsersRankingDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUsersRankingDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of ranking data; the top-ranker class below has the same shape but another type.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUsersRankingDataOfTopRankerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUsersRankingDataOfTopRankerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of top rankers, checked and cast like the class above.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class InsertUserAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for auth insertion; the cast checks only the type, so ResultCode still needs
        /// reading.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserDeckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserDeckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for deck insertion, read after the outcome check.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserDeckAndSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserDeckAndSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult; deck and set insertion report through one value.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserDeckSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserDeckSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for set insertion alone.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserFriendByAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserFriendByAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for friend insertion; a cancelled call throws before the cast.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserInviteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserInviteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for invite insertion.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserInviteAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserInviteAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for invite auth insertion; the group form below is a separate class.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserInviteAuthGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserInviteAuthGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the group form of invite auth insertion.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserLanguageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserLanguageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the language insertion.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserMountinDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserMountinDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the mountin data insertion; each read repeats the check.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserQuestDailyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserQuestDailyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// The only Insert operation here whose Result is a DataSet; a handler written for the
        /// other Insert args would cast wrongly.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class InsertUserRankCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserRankCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for rank insertion; the rank data class below is separate.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserRankDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserRankDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for rank data insertion.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class InsertUserRecommendRegistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal InsertUserRecommendRegistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the recommend registration.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class PullUserShardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal PullUserShardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for pulling a shard.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class PushUserShardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal PushUserShardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for pushing a shard; same shape as the pull class but a different type.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class RanDomDefaultUserDeckCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal RanDomDefaultUserDeckCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the random default deck.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class RecordUserPushCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal RecordUserPushCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for recording a push.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class SearchUserOfNickNameForFriendListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SearchUserOfNickNameForFriendListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of users found by nickname; a null element gives null.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class SuggestUserListForInvietCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SuggestUserListForInvietCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet of suggested users; the same reference on every read.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class SwapUserInfoByAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SwapUserInfoByAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the user info swap; a failed call throws on every read.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class TransUserGiftToInvenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal TransUserGiftToInvenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for moving one gift; the all-gifts class below is separate.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class TransUserGiftToInvenAllCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal TransUserGiftToInvenAllCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for moving all gifts.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateApplySkinByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateApplySkinByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for applying a skin.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateDisamantleShardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateDisamantleShardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the dismantle update.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateMakingShardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateMakingShardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the making update.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateMountinEventNoteByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateMountinEventNoteByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the event note update.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateScenarioDataByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateScenarioDataByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the scenario data update.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateUserAuthCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateUserAuthCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the auth update.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateUserDeckAndSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateUserDeckAndSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the deck and set update.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateUserInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateUserInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the user info update.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateUserInviteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateUserInviteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the invite update.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdateUserMountinDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateUserMountinDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the mountin data update.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UpdatetUserDeckSetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdatetUserDeckSetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the set update, read after the outcome check.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class UserOnlineUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UserOnlineUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the online update, the last class here, with the same check-then-cast
        /// rule as the rest.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
}
