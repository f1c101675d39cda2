/*
 * Holds the completion arguments of the resource service's asynchronous calls, one class per
 * operation, each built on AsyncCompletedEventArgs. The constructor hands error, cancellation and
 * caller token to the base and keeps the reply array, and Result checks the outcome before casting
 * the first element to EventResult or DataSet according to the operation.
 */
namespace SOUResource {
    
    // Completion args built by the On<Op>Completed callbacks: Result rethrows the call's error, else
    // casts the first reply value to the operation's return type.
    public class DeleteUserInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        /// <summary>
        /// Stored by reference and read only at index zero; the class never checks its length.
        /// </summary>
        private object[] results;
        internal DeleteUserInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// RaiseExceptionIfNecessary throws TargetInvocationException when Error is set and
        /// InvalidOperationException when the call was cancelled, so the cast is reached only for a
        /// completed call; a null first element comes back as null.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetCollectInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCollectInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet result; an empty or null results array fails here with IndexOutOfRangeException
        /// or NullReferenceException rather than in the constructor.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetGroupScoreAndNameDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGroupScoreAndNameDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// Returns a DataSet, while GetGroupScoreData below returns EventResult, so handlers of the
        /// two operations cannot share a cast.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetGroupScoreDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetGroupScoreDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult; a DataSet in the first element would throw InvalidCastException on read.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetMaxScoreGroupEventByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMaxScoreGroupEventByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
    public class GetPlatformInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPlatformInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet reply; the same reference comes back on every read, so one reader's changes are
        /// seen by the next.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class GetServiceInfoListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetServiceInfoListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class SouUserInquiryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal SouUserInquiryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// DataSet reply of the inquiry; test Error before reading, since this getter throws on a
        /// failed call.
        /// </summary>
        public System.Data.DataSet Result { get { this.RaiseExceptionIfNecessary(); return ((System.Data.DataSet)(this.results[0])); } }
    }
    public class UpdateGroupScoreByGMCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal UpdateGroupScoreByGMCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <summary>
        /// EventResult reply of the score update; each read repeats the outcome check, so a failed
        /// call throws every time.
        /// </summary>
        public EventResult Result { get { this.RaiseExceptionIfNecessary(); return ((EventResult)(this.results[0])); } }
    }
}
