/*
 * Completion arguments for the game service's asynchronous calls, all derived from
 * AsyncCompletedEventArgs. Classes with a results field keep the reply array and expose it through
 * Result after the base's outcome check. The rest pass only error, cancellation and caller token
 * on, so a handler of those can learn whether the call failed or was cancelled but gets no reply
 * value.
 */
namespace SouGameService {
    
    // Completion args named by the handlers in SouGameService.cs. Result rethrows the call's error,
    // else casts the first reply value to the operation's return type; the operations the proxy
    // does not have carry no Result.
    public class CheckAttendenceRewardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Reply array held by reference; only its first element is ever read.
        /// </summary>
        private object[] results;
        internal CheckAttendenceRewardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet, matching the proxy's CheckAttendenceReward return type; were the element of
        /// another type, the read would throw InvalidCastException.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class CheckServerStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckServerStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult, matching the proxy's CheckServerState; Error is checked before Cancelled,
        /// and either one stops the cast.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class CheckShopItemListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckShopItemListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet, as the proxy's CheckShopItemList returns; a null element yields null without
        /// error.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class CheckSouNoticeDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckSouNoticeDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class CheckUserNickNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal CheckUserNickNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult for the nickname check; the cast checks only the type, so the caller must
        /// still read ResultCode.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GarlaniaUICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// The results parameter is accepted to keep the constructor shape of the other classes and
        /// then dropped, so any reply values are lost once the object is built.
        /// </summary>
        internal GarlaniaUICompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetAllShardDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Keeps only the base's outcome values; a handler can read Error, Cancelled and UserState,
        /// nothing more.
        /// </summary>
        internal GetAllShardDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class GetOneShardDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal GetOneShardDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class InsertUserGiftBoxByEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same shape as above; there is no member through which a reply could be read.
        /// </summary>
        internal InsertUserGiftBoxByEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class UpdateServerStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        internal UpdateServerStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
    public class UpdateSouNoticeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Same shape as above; the results argument is ignored entirely.
        /// </summary>
        internal UpdateSouNoticeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}
