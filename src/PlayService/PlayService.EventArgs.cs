/*
 * Defines one completion-argument class per asynchronous play operation, each derived from
 * AsyncCompletedEventArgs so that Error, Cancelled and UserState come from the base. Every class
 * takes the raw reply array plus the error, cancellation flag and caller token, passes the last
 * three to the base and keeps the array. Reading Result first lets the base check the outcome,
 * then casts element zero to EventResult, DataSet or BattleComm according to the operation. No
 * state is shared between instances, and nothing is computed until Result is read.
 */
namespace PlayService {
    
    // Completion args built by the On<Op>Completed callbacks: Result rethrows the call's error, else
    // casts the first reply value to the operation's return type.
    public class CheckBattleFieldOfPartnerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Reply values as handed to the constructor; only index zero is ever read, and the array
        /// is held by reference, so a change made to it afterward shows through Result.
        /// </summary>
        private object[] results;
        /// <summary>
        /// Passes exception, cancelled and userState to the base and then stores results; a null
        /// results is accepted here and fails only when Result indexes it, with
        /// NullReferenceException.
        /// </summary>
        internal CheckBattleFieldOfPartnerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Each read calls RaiseExceptionIfNecessary, which throws TargetInvocationException
        /// wrapping Error when Error is set, or else InvalidOperationException when Cancelled is
        /// true. Only then is results[0] cast: a null element yields null, an empty array throws
        /// IndexOutOfRangeException, and an element of another type throws InvalidCastException.
        /// Nothing is cached, so every read repeats the check.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserQuestAllForAICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserQuestAllForAICompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Same check-then-cast as above; a handler should test Error and Cancelled before reading,
        /// or catch the exception, since the property throws rather than returning null on failure.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserQuestForAICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserQuestForAICompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult again; the single-quest and all-quests variants share the same result type,
        /// so one handler body can serve both if it takes the Result value rather than the args
        /// type.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckUserSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// A cancelled call reaches the cast never: InvalidOperationException is thrown first, even
        /// if a reply array was stored.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class EndBattleFieldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal EndBattleFieldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// The value comes back as the same EventResult reference on every read, so a field changed
        /// by one reader is seen by the next.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class EnterUserBattleRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal EnterUserBattleRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// The cast checks only the type; a non-null EventResult can still carry a ResultCode the
        /// caller must inspect.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetBattleCommDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleCommDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Casts to BattleComm, whose class carries no members, so a non-null Result tells the
        /// caller only that a reply object arrived; an error or cancellation still throws before
        /// the cast.
        /// </summary>
        public BattleComm Result { get { this.RaiseExceptionIfNecessary(); return ((BattleComm)(this.results[0])); } }
    }
    public class GetBattleCommListAtWaitByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleCommListAtWaitByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Casts to System.Data.DataSet instead of EventResult; a caller expecting tables must
        /// still test for a null reply and for the tables it needs, since the cast checks only the
        /// type.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetBattleFieldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleFieldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet reply; a null first element comes back as null without any exception, so test
        /// for null before reading Tables.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetBattleFieldChatListByFieldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleFieldChatListByFieldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet reply for the whole chat list of a field, checked and cast the same way as the
        /// Last variant below.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetBattleFieldChatListByFieldLastCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleFieldChatListByFieldLastCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Separate class from the one above although the shape is identical, so a handler typed
        /// for one cannot receive the other's args.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetBattleFieldDataOfUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleFieldDataOfUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns EventResult, not a DataSet, though the operation fetches data; any payload
        /// arrives only through the EventResult members.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetBattleFieldListAtWaitByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleFieldListAtWaitByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet reply; an empty reply array throws IndexOutOfRangeException here once the
        /// outcome check passes.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetBattleFieldMeanTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleFieldMeanTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult; the three MeanTime variants share this cast, differing only in the args
        /// class they come from.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetBattleFieldMeanTimeOfEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleFieldMeanTimeOfEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Same as above for the event form; a failed call throws on every access, not only the
        /// first.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetBattleFieldMeanTimeOfRankCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetBattleFieldMeanTimeOfRankCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Same as above for the rank form; the element is cast without conversion, so a DataSet in
        /// its place throws InvalidCastException.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetFriendBattleFieldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetFriendBattleFieldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult reply for the friend lookup, produced by the same outcome check and cast.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetUserBattleListByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserBattleListByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet reply; the same reference is returned each read, so rows removed by one reader
        /// are gone for later readers.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetUserShuffleShardListByUserIDBattleTypeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUserShuffleShardListByUserIDBattleTypeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet reply for the shuffle-shard list; read Error first, since this getter throws on
        /// a failed call.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class JoinBattleFieldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal JoinBattleFieldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult; Cancelled is checked after Error, so a call that both failed and was
        /// cancelled surfaces as TargetInvocationException.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class OpenBattleFieldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal OpenBattleFieldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult reply; the base keeps userState, so a caller with several opens in flight
        /// can tell them apart by UserState.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class SendBattleCommCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SendBattleCommCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult reply of the send; the cast is unchecked beyond type, so a null element
        /// gives a null Result.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class SetUserShuffleShardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SetUserShuffleShardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult reply of the shard update, the last operation here, following the same
        /// check-then-cast rule.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
}
