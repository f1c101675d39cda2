/*
 * Exposes the operations of a remote SOAP service (sessions, battle fields, battle messages, chat,
 * shuffle shards and quest checks) as ordinary C# methods on a SoapHttpClientProtocol subclass.
 * Every operation comes in three forms, and all of them go through the base class: a blocking call
 * built on Invoke, a Begin/End pair built on BeginInvoke and EndInvoke, and an event form built on
 * InvokeAsync that raises a per-operation Completed event. Each form packs its arguments into an
 * object array in signature order and names the operation by a string that must match the proxy
 * method. It then reads element 0 of the reply array as the typed result. Per instance, the only
 * state is the Url set in the constructor and one lazily created completion delegate per
 * operation, shared by every event-form call of that operation.
 */
namespace PlayService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PlayServiceSoap", Namespace="http://tempuri.org/")]
    public class PlayService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// One completion delegate per operation, created on the first event-form call and then
        /// kept for the life of the instance. InvokeAsync posts it to the synchronization context
        /// captured when a call starts, so the matching On...Completed handler runs there (on a UI
        /// thread, that thread) rather than on the network thread.
        /// </summary>
        private System.Threading.SendOrPostCallback CheckUserSessionOperationCompleted;
        
        /// <summary>
        /// Stays null until GetUserBattleListByUserAsync first runs. The blocking and Begin/End
        /// forms never read or set it.
        /// </summary>
        private System.Threading.SendOrPostCallback GetUserBattleListByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBattleFieldMeanTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBattleFieldMeanTimeOfEventOperationCompleted;
        
        /// <summary>
        /// Built from OnGetBattleFieldMeanTimeOfRankCompleted. Like every delegate here it is never
        /// reset, so it keeps this instance reachable from any call still pending.
        /// </summary>
        private System.Threading.SendOrPostCallback GetBattleFieldMeanTimeOfRankOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBattleFieldDataOfUserOperationCompleted;
        
        /// <summary>
        /// Once created, it points at OnOpenBattleFieldCompleted. Concurrent OpenBattleFieldAsync
        /// calls share this single delegate and are told apart only by the userState they were
        /// started with.
        /// </summary>
        private System.Threading.SendOrPostCallback OpenBattleFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback JoinBattleFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback EndBattleFieldOperationCompleted;
        
        /// <summary>
        /// Shared by every EnterUserBattleRecordAsync call on this instance. Each call's own
        /// outcome travels in the InvokeCompletedEventArgs passed to it, not in the delegate.
        /// </summary>
        private System.Threading.SendOrPostCallback EnterUserBattleRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFriendBattleFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBattleFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBattleFieldListAtWaitByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckBattleFieldOfPartnerOperationCompleted;
        
        /// <summary>
        /// Used only by the event form of SendBattleComm. The seven-argument request it completes
        /// is the widest in this class.
        /// </summary>
        private System.Threading.SendOrPostCallback SendBattleCommOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBattleCommListAtWaitByUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBattleCommDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBattleFieldChatListByFieldOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBattleFieldChatListByFieldLastOperationCompleted;
        
        /// <summary>
        /// Bound to OnSetUserShuffleShardCompleted on the first SetUserShuffleShardAsync call.
        /// </summary>
        private System.Threading.SendOrPostCallback SetUserShuffleShardOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserShuffleShardListByUserIDBattleTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckUserQuestForAIOperationCompleted;
        
        /// <summary>
        /// Last of the per-operation delegates. A new operation needs its own field here, its own
        /// event, and its own blocking, Begin, End, Async and handler methods following the same
        /// pattern below.
        /// </summary>
        private System.Threading.SendOrPostCallback CheckUserQuestAllForAIOperationCompleted;
        
        /// <remarks/>
        public PlayService() {
            // Every instance starts at the server address setting. Assign Url before issuing calls to
            // target another server; calls already in flight keep the address they started with.
            this.Url = GameSettings.ServerUrl + "SOUW/PlayService.asmx";
        }
        
        /// <remarks/>
        public event CheckUserSessionCompletedEventHandler CheckUserSessionCompleted;
        
        /// <remarks/>
        public event GetUserBattleListByUserCompletedEventHandler GetUserBattleListByUserCompleted;
        
        /// <remarks/>
        public event GetBattleFieldMeanTimeCompletedEventHandler GetBattleFieldMeanTimeCompleted;
        
        /// <remarks/>
        public event GetBattleFieldMeanTimeOfEventCompletedEventHandler GetBattleFieldMeanTimeOfEventCompleted;
        
        /// <remarks/>
        public event GetBattleFieldMeanTimeOfRankCompletedEventHandler GetBattleFieldMeanTimeOfRankCompleted;
        
        /// <remarks/>
        public event GetBattleFieldDataOfUserCompletedEventHandler GetBattleFieldDataOfUserCompleted;
        
        /// <remarks/>
        public event OpenBattleFieldCompletedEventHandler OpenBattleFieldCompleted;
        
        /// <remarks/>
        public event JoinBattleFieldCompletedEventHandler JoinBattleFieldCompleted;
        
        /// <remarks/>
        public event EndBattleFieldCompletedEventHandler EndBattleFieldCompleted;
        
        /// <remarks/>
        public event EnterUserBattleRecordCompletedEventHandler EnterUserBattleRecordCompleted;
        
        /// <remarks/>
        public event GetFriendBattleFieldCompletedEventHandler GetFriendBattleFieldCompleted;
        
        /// <remarks/>
        public event GetBattleFieldCompletedEventHandler GetBattleFieldCompleted;
        
        /// <remarks/>
        public event GetBattleFieldListAtWaitByUserCompletedEventHandler GetBattleFieldListAtWaitByUserCompleted;
        
        /// <remarks/>
        public event CheckBattleFieldOfPartnerCompletedEventHandler CheckBattleFieldOfPartnerCompleted;
        
        /// <remarks/>
        public event SendBattleCommCompletedEventHandler SendBattleCommCompleted;
        
        /// <remarks/>
        public event GetBattleCommListAtWaitByUserCompletedEventHandler GetBattleCommListAtWaitByUserCompleted;
        
        /// <remarks/>
        public event GetBattleCommDataCompletedEventHandler GetBattleCommDataCompleted;
        
        /// <remarks/>
        public event GetBattleFieldChatListByFieldCompletedEventHandler GetBattleFieldChatListByFieldCompleted;
        
        /// <remarks/>
        public event GetBattleFieldChatListByFieldLastCompletedEventHandler GetBattleFieldChatListByFieldLastCompleted;
        
        /// <remarks/>
        public event SetUserShuffleShardCompletedEventHandler SetUserShuffleShardCompleted;
        
        /// <remarks/>
        public event GetUserShuffleShardListByUserIDBattleTypeCompletedEventHandler GetUserShuffleShardListByUserIDBattleTypeCompleted;
        
        /// <remarks/>
        public event CheckUserQuestForAICompletedEventHandler CheckUserQuestForAICompleted;
        
        /// <remarks/>
        public event CheckUserQuestAllForAICompletedEventHandler CheckUserQuestAllForAICompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckUserSession", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CheckUserSession(long userID, string userKey) {
            // Invoke looks up the proxy method by this name to get its SOAP action and parameter
            // layout, then serializes the array by position. The array must therefore list userID
            // before userKey, exactly as the signature does; most other operations here take
            // userKey first. The call blocks until the reply arrives or Timeout elapses, and a
            // SOAP fault or transport failure surfaces as an exception from here.
            object[] results = this.Invoke("CheckUserSession", new object[] {
                        userID,
                        userKey});
            // Element 0 holds the deserialized return value; with no out parameters it is the only
            // element. The XmlElement attribute on the return makes the reader expect an element
            // named EventResult instead of the default name built from the operation.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUserSession(long userID, string userKey, System.AsyncCallback callback, object asyncState) {
            // Returns as soon as the request is started. The callback, if given, runs on a
            // thread-pool thread rather than the caller's context. The returned IAsyncResult must
            // go to EndCheckUserSession to get the value or the exception.
            return this.BeginInvoke("CheckUserSession", new object[] {
                        userID,
                        userKey}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndCheckUserSession(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure captured
            // during it. Passing the IAsyncResult of a different operation would hand back that
            // operation's reply, and the cast below could fail.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void CheckUserSessionAsync(long userID, string userKey) {
            // Forwards with a null userState. Use the three-argument overload when the handler
            // must tell several session checks apart, or when one must be cancelled through
            // CancelAsync, which picks a call by its userState.
            this.CheckUserSessionAsync(userID, userKey, null);
        }
        
        /// <remarks/>
        public void CheckUserSessionAsync(long userID, string userKey, object userState) {
            // The delegate is built only on the first event-form call. Later calls skip this
            // branch and reuse the same instance.
            if ((this.CheckUserSessionOperationCompleted == null)) {
                this.CheckUserSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserSessionCompleted);
            }
            // InvokeAsync captures the current synchronization context, starts the request and
            // returns at once. The outcome, including any error or cancellation, reaches
            // OnCheckUserSessionCompleted through the delegate rather than as an exception thrown
            // from this call.
            this.InvokeAsync("CheckUserSession", new object[] {
                        userID,
                        userKey}, this.CheckUserSessionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion argument the base class built for one finished call, on the
        /// context captured when that call started.
        /// </summary>
        private void OnCheckUserSessionCompleted(object arg) {
            // With no subscriber, the finished call is dropped together with its Error. A handler
            // attached only after completion never sees that call.
            if ((this.CheckUserSessionCompleted != null)) {
                // The cast relies on the base class passing InvokeCompletedEventArgs to every
                // delegate registered through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation's own
                // event-args type so the subscriber can read a typed result. The sender is this
                // proxy, so one handler can serve several instances and still tell them apart.
                this.CheckUserSessionCompleted(this, new CheckUserSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserBattleListByUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserBattleListByUser(string userKey, long userID) {
            // Here userKey comes before userID, the reverse of CheckUserSession. The reply is a
            // DataSet, and with no XmlElement attribute on the return the default response element
            // name is expected.
            object[] results = this.Invoke("GetUserBattleListByUser", new object[] {
                        userKey,
                        userID});
            // DataSet is a reference type, so a null reply passes through this cast as null.
            // Callers should check before reading Tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserBattleListByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Argument order must stay identical to the blocking form, because both resolve the
            // same method layout by the name GetUserBattleListByUser.
            return this.BeginInvoke("GetUserBattleListByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserBattleListByUser(System.IAsyncResult asyncResult) {
            // The cast assumes asyncResult came from BeginGetUserBattleListByUser on this same
            // instance.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserBattleListByUserAsync(string userKey, long userID) {
            // A null userState means a handler receives no per-call tag for this request.
            this.GetUserBattleListByUserAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void GetUserBattleListByUserAsync(string userKey, long userID, object userState) {
            if ((this.GetUserBattleListByUserOperationCompleted == null)) {
                this.GetUserBattleListByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserBattleListByUserCompleted);
            }
            // Same two values in the same order as the blocking form. Completion arrives through
            // OnGetUserBattleListByUserCompleted.
            this.InvokeAsync("GetUserBattleListByUser", new object[] {
                        userKey,
                        userID}, this.GetUserBattleListByUserOperationCompleted, userState);
        }
        
        private void OnGetUserBattleListByUserCompleted(object arg) {
            // The null check and the raise read the event separately; the subscriber list is
            // whatever it holds at each read.
            if ((this.GetUserBattleListByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataSet stays inside Results until the typed event args expose it. The
                // handler gets the same object the deserializer produced.
                this.GetUserBattleListByUserCompleted(this, new GetUserBattleListByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleFieldMeanTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult GetBattleFieldMeanTime() {
            // An empty array means the operation takes no arguments. The wrapped request still
            // carries an empty element named after the operation.
            object[] results = this.Invoke("GetBattleFieldMeanTime", new object[0]);
            // The EventResult element name comes from the return attribute above. With no
            // parameters, nothing else in the reply array is read.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleFieldMeanTime(System.AsyncCallback callback, object asyncState) {
            // With no operation arguments, only the callback and asyncState are forwarded.
            // asyncState comes back unchanged as AsyncState on the returned IAsyncResult.
            return this.BeginInvoke("GetBattleFieldMeanTime", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndGetBattleFieldMeanTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Any fault raised on the server for this argument-less call is rethrown by EndInvoke
            // on the line above, before this cast runs.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleFieldMeanTimeAsync() {
            // A null userState matches the one-argument overload, which does the actual work.
            this.GetBattleFieldMeanTimeAsync(null);
        }
        
        /// <remarks/>
        public void GetBattleFieldMeanTimeAsync(object userState) {
            // Shares the lazy-creation rule of every operation here: the first event-form call
            // builds the delegate and later calls reuse it.
            if ((this.GetBattleFieldMeanTimeOperationCompleted == null)) {
                this.GetBattleFieldMeanTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleFieldMeanTimeCompleted);
            }
            // An empty argument array is passed, as in the blocking form, so all three forms send
            // the same request.
            this.InvokeAsync("GetBattleFieldMeanTime", new object[0], this.GetBattleFieldMeanTimeOperationCompleted, userState);
        }
        
        private void OnGetBattleFieldMeanTimeCompleted(object arg) {
            // Without a subscriber, the mean-time reply is discarded unread.
            if ((this.GetBattleFieldMeanTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBattleFieldMeanTimeCompleted(this, new GetBattleFieldMeanTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleFieldMeanTimeOfEvent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult GetBattleFieldMeanTimeOfEvent() {
            // Same empty-argument shape as GetBattleFieldMeanTime, but a different operation name,
            // so a different SOAP action and method layout are used.
            object[] results = this.Invoke("GetBattleFieldMeanTimeOfEvent", new object[0]);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleFieldMeanTimeOfEvent(System.AsyncCallback callback, object asyncState) {
            // The operation name string must match the proxy method name exactly; a typo only
            // shows up at run time when the layout lookup fails.
            return this.BeginInvoke("GetBattleFieldMeanTimeOfEvent", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndGetBattleFieldMeanTimeOfEvent(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Returns the reply element named EventResult, as declared on the blocking method's
            // return.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleFieldMeanTimeOfEventAsync() {
            this.GetBattleFieldMeanTimeOfEventAsync(null);
        }
        
        /// <remarks/>
        public void GetBattleFieldMeanTimeOfEventAsync(object userState) {
            // The check keeps a single delegate per operation, however many event-form calls are
            // made.
            if ((this.GetBattleFieldMeanTimeOfEventOperationCompleted == null)) {
                this.GetBattleFieldMeanTimeOfEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleFieldMeanTimeOfEventCompleted);
            }
            this.InvokeAsync("GetBattleFieldMeanTimeOfEvent", new object[0], this.GetBattleFieldMeanTimeOfEventOperationCompleted, userState);
        }
        
        private void OnGetBattleFieldMeanTimeOfEventCompleted(object arg) {
            // Results of this operation reach only subscribers of
            // GetBattleFieldMeanTimeOfEventCompleted; subscribing to the plain
            // GetBattleFieldMeanTimeCompleted event does not deliver them.
            if ((this.GetBattleFieldMeanTimeOfEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBattleFieldMeanTimeOfEventCompleted(this, new GetBattleFieldMeanTimeOfEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleFieldMeanTimeOfRank", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult GetBattleFieldMeanTimeOfRank() {
            // The third argument-less operation. Like the other two, it returns an EventResult
            // element rather than a DataSet.
            object[] results = this.Invoke("GetBattleFieldMeanTimeOfRank", new object[0]);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleFieldMeanTimeOfRank(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBattleFieldMeanTimeOfRank", new object[0], callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndGetBattleFieldMeanTimeOfRank(System.IAsyncResult asyncResult) {
            // Completes a call started with BeginGetBattleFieldMeanTimeOfRank; the blocking method
            // itself cannot be used to finish a Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleFieldMeanTimeOfRankAsync() {
            this.GetBattleFieldMeanTimeOfRankAsync(null);
        }
        
        /// <remarks/>
        public void GetBattleFieldMeanTimeOfRankAsync(object userState) {
            if ((this.GetBattleFieldMeanTimeOfRankOperationCompleted == null)) {
                this.GetBattleFieldMeanTimeOfRankOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleFieldMeanTimeOfRankCompleted);
            }
            // Started with an empty array and the shared delegate; userState is handed back
            // untouched in the completion args.
            this.InvokeAsync("GetBattleFieldMeanTimeOfRank", new object[0], this.GetBattleFieldMeanTimeOfRankOperationCompleted, userState);
        }
        
        private void OnGetBattleFieldMeanTimeOfRankCompleted(object arg) {
            if ((this.GetBattleFieldMeanTimeOfRankCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry this call's userState, so a handler can match a reply to
                // the request that caused it.
                this.GetBattleFieldMeanTimeOfRankCompleted(this, new GetBattleFieldMeanTimeOfRankCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleFieldDataOfUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult GetBattleFieldDataOfUser(string userKey, long userID, long visitID) {
            // Three values go in signature order: userKey, userID, visitID. The two long values
            // are boxed as Int64, matching the long parameters the serializer reads.
            object[] results = this.Invoke("GetBattleFieldDataOfUser", new object[] {
                        userKey,
                        userID,
                        visitID});
            // The reply is read as the EventResult element declared on the return attribute.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleFieldDataOfUser(string userKey, long userID, long visitID, System.AsyncCallback callback, object asyncState) {
            // The callback and asyncState follow the three operation arguments and are not sent to
            // the server; only the array is serialized.
            return this.BeginInvoke("GetBattleFieldDataOfUser", new object[] {
                        userKey,
                        userID,
                        visitID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndGetBattleFieldDataOfUser(System.IAsyncResult asyncResult) {
            // Rethrows, on the thread calling End, any failure from the request started by
            // BeginGetBattleFieldDataOfUser.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleFieldDataOfUserAsync(string userKey, long userID, long visitID) {
            // A null userState means handlers cannot tell apart several concurrent
            // GetBattleFieldDataOfUser calls made through this overload.
            this.GetBattleFieldDataOfUserAsync(userKey, userID, visitID, null);
        }
        
        /// <remarks/>
        public void GetBattleFieldDataOfUserAsync(string userKey, long userID, long visitID, object userState) {
            if ((this.GetBattleFieldDataOfUserOperationCompleted == null)) {
                this.GetBattleFieldDataOfUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleFieldDataOfUserCompleted);
            }
            // visitID is sent in third place, the same position as in the blocking and Begin
            // forms.
            this.InvokeAsync("GetBattleFieldDataOfUser", new object[] {
                        userKey,
                        userID,
                        visitID}, this.GetBattleFieldDataOfUserOperationCompleted, userState);
        }
        
        private void OnGetBattleFieldDataOfUserCompleted(object arg) {
            // A missing subscriber drops both the reply and any error of this call.
            if ((this.GetBattleFieldDataOfUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBattleFieldDataOfUserCompleted(this, new GetBattleFieldDataOfUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OpenBattleField", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult OpenBattleField(string userKey, long userID, long visitID, int battleType) {
            // Four values are sent: the three identifiers plus battleType as a 32-bit int. For
            // example, userKey "k", userID 7, visitID 9, battleType 2 becomes the array {"k", 7L,
            // 9L, 2}.
            object[] results = this.Invoke("OpenBattleField", new object[] {
                        userKey,
                        userID,
                        visitID,
                        battleType});
            // Element 0 is the EventResult reply; OpenBattleField declares no other return values.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOpenBattleField(string userKey, long userID, long visitID, int battleType, System.AsyncCallback callback, object asyncState) {
            // The Begin form keeps the same four-value order; a mismatch between forms would send
            // values under the wrong element names.
            return this.BeginInvoke("OpenBattleField", new object[] {
                        userKey,
                        userID,
                        visitID,
                        battleType}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndOpenBattleField(System.IAsyncResult asyncResult) {
            // Waits for and returns the reply of the matching BeginOpenBattleField call.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void OpenBattleFieldAsync(string userKey, long userID, long visitID, int battleType) {
            // Passes null as userState. Calls started this way cannot be picked out by CancelAsync
            // with a specific token.
            this.OpenBattleFieldAsync(userKey, userID, visitID, battleType, null);
        }
        
        /// <remarks/>
        public void OpenBattleFieldAsync(string userKey, long userID, long visitID, int battleType, object userState) {
            if ((this.OpenBattleFieldOperationCompleted == null)) {
                this.OpenBattleFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOpenBattleFieldCompleted);
            }
            // The request goes out with the same four values; its outcome is raised through
            // OpenBattleFieldCompleted.
            this.InvokeAsync("OpenBattleField", new object[] {
                        userKey,
                        userID,
                        visitID,
                        battleType}, this.OpenBattleFieldOperationCompleted, userState);
        }
        
        private void OnOpenBattleFieldCompleted(object arg) {
            if ((this.OpenBattleFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The reply stays boxed in Results until the typed
                // OpenBattleFieldCompletedEventArgs exposes it.
                this.OpenBattleFieldCompleted(this, new OpenBattleFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/JoinBattleField", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult JoinBattleField(string userKey, long userID, long targetID) {
            // Three values are sent: userKey, userID and targetID, where targetID takes the third
            // slot that visitID takes in GetBattleFieldDataOfUser.
            object[] results = this.Invoke("JoinBattleField", new object[] {
                        userKey,
                        userID,
                        targetID});
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginJoinBattleField(string userKey, long userID, long targetID, System.AsyncCallback callback, object asyncState) {
            // Same three values as the blocking call. The callback runs off the caller's context
            // once the reply arrives.
            return this.BeginInvoke("JoinBattleField", new object[] {
                        userKey,
                        userID,
                        targetID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndJoinBattleField(System.IAsyncResult asyncResult) {
            // Completes only a BeginJoinBattleField call; the cast assumes that origin.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void JoinBattleFieldAsync(string userKey, long userID, long targetID) {
            this.JoinBattleFieldAsync(userKey, userID, targetID, null);
        }
        
        /// <remarks/>
        public void JoinBattleFieldAsync(string userKey, long userID, long targetID, object userState) {
            // First use builds the delegate bound to OnJoinBattleFieldCompleted; later calls reuse
            // it.
            if ((this.JoinBattleFieldOperationCompleted == null)) {
                this.JoinBattleFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnJoinBattleFieldCompleted);
            }
            // Returns at once. A failure shows up as Error in the completion args, not as an
            // exception here.
            this.InvokeAsync("JoinBattleField", new object[] {
                        userKey,
                        userID,
                        targetID}, this.JoinBattleFieldOperationCompleted, userState);
        }
        
        private void OnJoinBattleFieldCompleted(object arg) {
            if ((this.JoinBattleFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender is this proxy instance, and userState identifies which join request
                // finished.
                this.JoinBattleFieldCompleted(this, new JoinBattleFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EndBattleField", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult EndBattleField(string userKey, long userID, long targetID, bool battleResult, bool battleState) {
            // Five values are sent, two of them bool. The serializer writes the bools as xsd
            // boolean text, true or false, in the fourth and fifth request elements.
            object[] results = this.Invoke("EndBattleField", new object[] {
                        userKey,
                        userID,
                        targetID,
                        battleResult,
                        battleState});
            // The reply uses the EventResult element name given on the return attribute.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEndBattleField(string userKey, long userID, long targetID, bool battleResult, bool battleState, System.AsyncCallback callback, object asyncState) {
            // Because the operation's own name starts with End, its APM pair is named
            // BeginEndBattleField and EndEndBattleField.
            return this.BeginInvoke("EndBattleField", new object[] {
                        userKey,
                        userID,
                        targetID,
                        battleResult,
                        battleState}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndEndBattleField(System.IAsyncResult asyncResult) {
            // EndEndBattleField collects the result of BeginEndBattleField. EndBattleField is the
            // blocking call, so calling it here instead would send a second request rather than
            // finish the first.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void EndBattleFieldAsync(string userKey, long userID, long targetID, bool battleResult, bool battleState) {
            // Forwards all five values with a null userState.
            this.EndBattleFieldAsync(userKey, userID, targetID, battleResult, battleState, null);
        }
        
        /// <remarks/>
        public void EndBattleFieldAsync(string userKey, long userID, long targetID, bool battleResult, bool battleState, object userState) {
            if ((this.EndBattleFieldOperationCompleted == null)) {
                this.EndBattleFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEndBattleFieldCompleted);
            }
            // The two bools go in the same positions as in the blocking form, after targetID.
            this.InvokeAsync("EndBattleField", new object[] {
                        userKey,
                        userID,
                        targetID,
                        battleResult,
                        battleState}, this.EndBattleFieldOperationCompleted, userState);
        }
        
        private void OnEndBattleFieldCompleted(object arg) {
            if ((this.EndBattleFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args surface battle-end replies to EndBattleFieldCompleted subscribers
                // only.
                this.EndBattleFieldCompleted(this, new EndBattleFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EnterUserBattleRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult EnterUserBattleRecord(string userKey, long userID, long winnerID, int battleType) {
            // Four values are sent; winnerID takes the third slot, a long like the other
            // identifiers, and battleType is an int as in OpenBattleField.
            object[] results = this.Invoke("EnterUserBattleRecord", new object[] {
                        userKey,
                        userID,
                        winnerID,
                        battleType});
            // Reads the single EventResult element of the reply.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginEnterUserBattleRecord(string userKey, long userID, long winnerID, int battleType, System.AsyncCallback callback, object asyncState) {
            // The value order matches the blocking form so both map to the same request elements.
            return this.BeginInvoke("EnterUserBattleRecord", new object[] {
                        userKey,
                        userID,
                        winnerID,
                        battleType}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndEnterUserBattleRecord(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the matching BeginEnterUserBattleRecord request before the
            // cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void EnterUserBattleRecordAsync(string userKey, long userID, long winnerID, int battleType) {
            this.EnterUserBattleRecordAsync(userKey, userID, winnerID, battleType, null);
        }
        
        /// <remarks/>
        public void EnterUserBattleRecordAsync(string userKey, long userID, long winnerID, int battleType, object userState) {
            if ((this.EnterUserBattleRecordOperationCompleted == null)) {
                this.EnterUserBattleRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnterUserBattleRecordCompleted);
            }
            // The event form of the same request; completion goes to
            // OnEnterUserBattleRecordCompleted.
            this.InvokeAsync("EnterUserBattleRecord", new object[] {
                        userKey,
                        userID,
                        winnerID,
                        battleType}, this.EnterUserBattleRecordOperationCompleted, userState);
        }
        
        private void OnEnterUserBattleRecordCompleted(object arg) {
            if ((this.EnterUserBattleRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no subscriber, an error from recording the battle goes unreported.
                this.EnterUserBattleRecordCompleted(this, new EnterUserBattleRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFriendBattleField", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult GetFriendBattleField(string userKey, long userID) {
            // Sends only userKey and userID, in that order.
            object[] results = this.Invoke("GetFriendBattleField", new object[] {
                        userKey,
                        userID});
            // Element 0 is the EventResult reply.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetFriendBattleField(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFriendBattleField", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndGetFriendBattleField(System.IAsyncResult asyncResult) {
            // Completes a call started by BeginGetFriendBattleField.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetFriendBattleFieldAsync(string userKey, long userID) {
            this.GetFriendBattleFieldAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void GetFriendBattleFieldAsync(string userKey, long userID, object userState) {
            if ((this.GetFriendBattleFieldOperationCompleted == null)) {
                this.GetFriendBattleFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFriendBattleFieldCompleted);
            }
            // Returns immediately; the result reaches GetFriendBattleFieldCompleted subscribers on
            // the captured context.
            this.InvokeAsync("GetFriendBattleField", new object[] {
                        userKey,
                        userID}, this.GetFriendBattleFieldOperationCompleted, userState);
        }
        
        private void OnGetFriendBattleFieldCompleted(object arg) {
            if ((this.GetFriendBattleFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFriendBattleFieldCompleted(this, new GetFriendBattleFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleField", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBattleField(string userKey, long userID, long targetID, int waitLimit) {
            // waitLimit is sent as a plain int after the two identifiers, and the reply is a
            // DataSet rather than an EventResult.
            object[] results = this.Invoke("GetBattleField", new object[] {
                        userKey,
                        userID,
                        targetID,
                        waitLimit});
            // A null DataSet reply passes through this cast; check it before reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleField(string userKey, long userID, long targetID, int waitLimit, System.AsyncCallback callback, object asyncState) {
            // The callback and asyncState are kept on the client and are not part of the four
            // serialized values.
            return this.BeginInvoke("GetBattleField", new object[] {
                        userKey,
                        userID,
                        targetID,
                        waitLimit}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetBattleField(System.IAsyncResult asyncResult) {
            // Returns the DataSet of the matching BeginGetBattleField call, or rethrows its
            // failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleFieldAsync(string userKey, long userID, long targetID, int waitLimit) {
            this.GetBattleFieldAsync(userKey, userID, targetID, waitLimit, null);
        }
        
        /// <remarks/>
        public void GetBattleFieldAsync(string userKey, long userID, long targetID, int waitLimit, object userState) {
            if ((this.GetBattleFieldOperationCompleted == null)) {
                this.GetBattleFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleFieldCompleted);
            }
            // Same four values as the blocking call; the DataSet reaches subscribers inside the
            // completion args.
            this.InvokeAsync("GetBattleField", new object[] {
                        userKey,
                        userID,
                        targetID,
                        waitLimit}, this.GetBattleFieldOperationCompleted, userState);
        }
        
        private void OnGetBattleFieldCompleted(object arg) {
            if ((this.GetBattleFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers read the DataSet through the typed args and can use userState to match
                // it to a request.
                this.GetBattleFieldCompleted(this, new GetBattleFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleFieldListAtWaitByUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBattleFieldListAtWaitByUser(string userKey, long userID, int battleType) {
            // Three values: userKey, userID and the int battleType. The reply is a DataSet read
            // under the default response element name, because no XmlElement attribute is set on
            // the return.
            object[] results = this.Invoke("GetBattleFieldListAtWaitByUser", new object[] {
                        userKey,
                        userID,
                        battleType});
            // The cast keeps a null reply as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleFieldListAtWaitByUser(string userKey, long userID, int battleType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBattleFieldListAtWaitByUser", new object[] {
                        userKey,
                        userID,
                        battleType}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetBattleFieldListAtWaitByUser(System.IAsyncResult asyncResult) {
            // Waits for the matching Begin call and returns its DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleFieldListAtWaitByUserAsync(string userKey, long userID, int battleType) {
            this.GetBattleFieldListAtWaitByUserAsync(userKey, userID, battleType, null);
        }
        
        /// <remarks/>
        public void GetBattleFieldListAtWaitByUserAsync(string userKey, long userID, int battleType, object userState) {
            if ((this.GetBattleFieldListAtWaitByUserOperationCompleted == null)) {
                this.GetBattleFieldListAtWaitByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleFieldListAtWaitByUserCompleted);
            }
            // The event form of the same request, with completion sent to
            // OnGetBattleFieldListAtWaitByUserCompleted.
            this.InvokeAsync("GetBattleFieldListAtWaitByUser", new object[] {
                        userKey,
                        userID,
                        battleType}, this.GetBattleFieldListAtWaitByUserOperationCompleted, userState);
        }
        
        private void OnGetBattleFieldListAtWaitByUserCompleted(object arg) {
            if ((this.GetBattleFieldListAtWaitByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBattleFieldListAtWaitByUserCompleted(this, new GetBattleFieldListAtWaitByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckBattleFieldOfPartner", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult CheckBattleFieldOfPartner(string userKey, long targetID, long userID) {
            // Here targetID comes before userID, following the signature; swapping the two in a
            // call compiles silently, since both are long. With no XmlElement attribute on the
            // return, the EventResult is read under the default response element name rather than
            // EventResult.
            object[] results = this.Invoke("CheckBattleFieldOfPartner", new object[] {
                        userKey,
                        targetID,
                        userID});
            // Element 0 holds the deserialized EventResult.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckBattleFieldOfPartner(string userKey, long targetID, long userID, System.AsyncCallback callback, object asyncState) {
            // Keeps the targetID-then-userID order of the blocking form.
            return this.BeginInvoke("CheckBattleFieldOfPartner", new object[] {
                        userKey,
                        targetID,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndCheckBattleFieldOfPartner(System.IAsyncResult asyncResult) {
            // The cast assumes asyncResult came from BeginCheckBattleFieldOfPartner.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void CheckBattleFieldOfPartnerAsync(string userKey, long targetID, long userID) {
            this.CheckBattleFieldOfPartnerAsync(userKey, targetID, userID, null);
        }
        
        /// <remarks/>
        public void CheckBattleFieldOfPartnerAsync(string userKey, long targetID, long userID, object userState) {
            if ((this.CheckBattleFieldOfPartnerOperationCompleted == null)) {
                this.CheckBattleFieldOfPartnerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckBattleFieldOfPartnerCompleted);
            }
            // Same targetID-then-userID order as the other forms of this operation.
            this.InvokeAsync("CheckBattleFieldOfPartner", new object[] {
                        userKey,
                        targetID,
                        userID}, this.CheckBattleFieldOfPartnerOperationCompleted, userState);
        }
        
        private void OnCheckBattleFieldOfPartnerCompleted(object arg) {
            if ((this.CheckBattleFieldOfPartnerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers of CheckBattleFieldOfPartnerCompleted get the typed result and this
                // call's userState.
                this.CheckBattleFieldOfPartnerCompleted(this, new CheckBattleFieldOfPartnerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SendBattleComm", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult SendBattleComm(string userKey, long userID, long targetID, int actType, int actTarget, int actProperty, string valueList) {
            // Seven values are sent, the most of any operation here: three identifiers, then three
            // ints, then the string valueList, occupying positions 0 to 6 of the array.
            object[] results = this.Invoke("SendBattleComm", new object[] {
                        userKey,
                        userID,
                        targetID,
                        actType,
                        actTarget,
                        actProperty,
                        valueList});
            // The EventResult reply is read from element 0, named as the return attribute
            // declares.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendBattleComm(string userKey, long userID, long targetID, int actType, int actTarget, int actProperty, string valueList, System.AsyncCallback callback, object asyncState) {
            // Same seven-value order as the blocking call; asyncState is returned only through the
            // IAsyncResult.
            return this.BeginInvoke("SendBattleComm", new object[] {
                        userKey,
                        userID,
                        targetID,
                        actType,
                        actTarget,
                        actProperty,
                        valueList}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndSendBattleComm(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the matching BeginSendBattleComm request before the cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void SendBattleCommAsync(string userKey, long userID, long targetID, int actType, int actTarget, int actProperty, string valueList) {
            // Forwards all seven values with a null userState.
            this.SendBattleCommAsync(userKey, userID, targetID, actType, actTarget, actProperty, valueList, null);
        }
        
        /// <remarks/>
        public void SendBattleCommAsync(string userKey, long userID, long targetID, int actType, int actTarget, int actProperty, string valueList, object userState) {
            if ((this.SendBattleCommOperationCompleted == null)) {
                this.SendBattleCommOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendBattleCommCompleted);
            }
            // Starts the request and returns; errors arrive as Error in SendBattleCommCompleted
            // rather than as exceptions.
            this.InvokeAsync("SendBattleComm", new object[] {
                        userKey,
                        userID,
                        targetID,
                        actType,
                        actTarget,
                        actProperty,
                        valueList}, this.SendBattleCommOperationCompleted, userState);
        }
        
        private void OnSendBattleCommCompleted(object arg) {
            if ((this.SendBattleCommCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Each completed send raises one SendBattleCommCompleted event, tagged with that
                // call's userState.
                this.SendBattleCommCompleted(this, new SendBattleCommCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleCommListAtWaitByUser", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBattleCommListAtWaitByUser(string userKey, long userID, long targetID) {
            // Three identifiers are sent, and the reply is a DataSet under the default response
            // element name.
            object[] results = this.Invoke("GetBattleCommListAtWaitByUser", new object[] {
                        userKey,
                        userID,
                        targetID});
            // A null DataSet reply stays null after the cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleCommListAtWaitByUser(string userKey, long userID, long targetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBattleCommListAtWaitByUser", new object[] {
                        userKey,
                        userID,
                        targetID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetBattleCommListAtWaitByUser(System.IAsyncResult asyncResult) {
            // Returns the DataSet of the matching BeginGetBattleCommListAtWaitByUser call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleCommListAtWaitByUserAsync(string userKey, long userID, long targetID) {
            this.GetBattleCommListAtWaitByUserAsync(userKey, userID, targetID, null);
        }
        
        /// <remarks/>
        public void GetBattleCommListAtWaitByUserAsync(string userKey, long userID, long targetID, object userState) {
            if ((this.GetBattleCommListAtWaitByUserOperationCompleted == null)) {
                this.GetBattleCommListAtWaitByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleCommListAtWaitByUserCompleted);
            }
            // The event form of the same three-value request.
            this.InvokeAsync("GetBattleCommListAtWaitByUser", new object[] {
                        userKey,
                        userID,
                        targetID}, this.GetBattleCommListAtWaitByUserOperationCompleted, userState);
        }
        
        private void OnGetBattleCommListAtWaitByUserCompleted(object arg) {
            if ((this.GetBattleCommListAtWaitByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBattleCommListAtWaitByUserCompleted(this, new GetBattleCommListAtWaitByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleCommData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BattleComm GetBattleCommData(long targetID) {
            // Only targetID is sent: no userKey or userID goes with this operation. The
            // single-element array still has to match the one-parameter signature.
            object[] results = this.Invoke("GetBattleCommData", new object[] {
                        targetID});
            // The reply is read as a BattleComm object rather than an EventResult or a DataSet;
            // with no return attribute, the default response element name applies.
            return ((BattleComm)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleCommData(long targetID, System.AsyncCallback callback, object asyncState) {
            // A one-element argument array, matching the blocking form.
            return this.BeginInvoke("GetBattleCommData", new object[] {
                        targetID}, callback, asyncState);
        }
        
        /// <remarks/>
        public BattleComm EndGetBattleCommData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The cast assumes the IAsyncResult came from BeginGetBattleCommData.
            return ((BattleComm)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleCommDataAsync(long targetID) {
            this.GetBattleCommDataAsync(targetID, null);
        }
        
        /// <remarks/>
        public void GetBattleCommDataAsync(long targetID, object userState) {
            if ((this.GetBattleCommDataOperationCompleted == null)) {
                this.GetBattleCommDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleCommDataCompleted);
            }
            // Sends the lone targetID; the BattleComm reaches subscribers through
            // GetBattleCommDataCompletedEventArgs.
            this.InvokeAsync("GetBattleCommData", new object[] {
                        targetID}, this.GetBattleCommDataOperationCompleted, userState);
        }
        
        private void OnGetBattleCommDataCompleted(object arg) {
            if ((this.GetBattleCommDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBattleCommDataCompleted(this, new GetBattleCommDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleFieldChatListByField", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBattleFieldChatListByField(string userKey, long userID, long targetID) {
            // Three identifiers are sent; the reply is a DataSet read under the default response
            // element name.
            object[] results = this.Invoke("GetBattleFieldChatListByField", new object[] {
                        userKey,
                        userID,
                        targetID});
            // The cast keeps a null reply as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleFieldChatListByField(string userKey, long userID, long targetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBattleFieldChatListByField", new object[] {
                        userKey,
                        userID,
                        targetID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetBattleFieldChatListByField(System.IAsyncResult asyncResult) {
            // Returns the DataSet of the matching BeginGetBattleFieldChatListByField call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleFieldChatListByFieldAsync(string userKey, long userID, long targetID) {
            this.GetBattleFieldChatListByFieldAsync(userKey, userID, targetID, null);
        }
        
        /// <remarks/>
        public void GetBattleFieldChatListByFieldAsync(string userKey, long userID, long targetID, object userState) {
            if ((this.GetBattleFieldChatListByFieldOperationCompleted == null)) {
                this.GetBattleFieldChatListByFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleFieldChatListByFieldCompleted);
            }
            this.InvokeAsync("GetBattleFieldChatListByField", new object[] {
                        userKey,
                        userID,
                        targetID}, this.GetBattleFieldChatListByFieldOperationCompleted, userState);
        }
        
        private void OnGetBattleFieldChatListByFieldCompleted(object arg) {
            if ((this.GetBattleFieldChatListByFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBattleFieldChatListByFieldCompleted(this, new GetBattleFieldChatListByFieldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBattleFieldChatListByFieldLast", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBattleFieldChatListByFieldLast(string userKey, long userID, long targetID, long lastID, string chatText) {
            // Five values are sent: three identifiers, the long lastID, and the string chatText
            // last. All three forms of this operation must keep that order.
            object[] results = this.Invoke("GetBattleFieldChatListByFieldLast", new object[] {
                        userKey,
                        userID,
                        targetID,
                        lastID,
                        chatText});
            // The DataSet reply passes through unchanged, including null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetBattleFieldChatListByFieldLast(string userKey, long userID, long targetID, long lastID, string chatText, System.AsyncCallback callback, object asyncState) {
            // The same five values in the same order as the blocking form.
            return this.BeginInvoke("GetBattleFieldChatListByFieldLast", new object[] {
                        userKey,
                        userID,
                        targetID,
                        lastID,
                        chatText}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetBattleFieldChatListByFieldLast(System.IAsyncResult asyncResult) {
            // Completes a call started by BeginGetBattleFieldChatListByFieldLast.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetBattleFieldChatListByFieldLastAsync(string userKey, long userID, long targetID, long lastID, string chatText) {
            this.GetBattleFieldChatListByFieldLastAsync(userKey, userID, targetID, lastID, chatText, null);
        }
        
        /// <remarks/>
        public void GetBattleFieldChatListByFieldLastAsync(string userKey, long userID, long targetID, long lastID, string chatText, object userState) {
            if ((this.GetBattleFieldChatListByFieldLastOperationCompleted == null)) {
                this.GetBattleFieldChatListByFieldLastOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBattleFieldChatListByFieldLastCompleted);
            }
            // The event form; results arrive through GetBattleFieldChatListByFieldLastCompleted on
            // the captured context.
            this.InvokeAsync("GetBattleFieldChatListByFieldLast", new object[] {
                        userKey,
                        userID,
                        targetID,
                        lastID,
                        chatText}, this.GetBattleFieldChatListByFieldLastOperationCompleted, userState);
        }
        
        private void OnGetBattleFieldChatListByFieldLastCompleted(object arg) {
            if ((this.GetBattleFieldChatListByFieldLastCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers get the DataSet and the userState of this call.
                this.GetBattleFieldChatListByFieldLastCompleted(this, new GetBattleFieldChatListByFieldLastCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetUserShuffleShard", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult SetUserShuffleShard(string userKey, long userID, int battleType, long userBattleID, int shardType, int setCount) {
            // Six values with mixed widths: the long userID and userBattleID alternate with the
            // int battleType, shardType and setCount. Each is boxed with its declared type, so the
            // serializer sees exactly the types the signature lists.
            object[] results = this.Invoke("SetUserShuffleShard", new object[] {
                        userKey,
                        userID,
                        battleType,
                        userBattleID,
                        shardType,
                        setCount});
            // Element 0 is read as the EventResult element named by the return attribute.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSetUserShuffleShard(string userKey, long userID, int battleType, long userBattleID, int shardType, int setCount, System.AsyncCallback callback, object asyncState) {
            // The same six-value order as the blocking form.
            return this.BeginInvoke("SetUserShuffleShard", new object[] {
                        userKey,
                        userID,
                        battleType,
                        userBattleID,
                        shardType,
                        setCount}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndSetUserShuffleShard(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the matching BeginSetUserShuffleShard request.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void SetUserShuffleShardAsync(string userKey, long userID, int battleType, long userBattleID, int shardType, int setCount) {
            this.SetUserShuffleShardAsync(userKey, userID, battleType, userBattleID, shardType, setCount, null);
        }
        
        /// <remarks/>
        public void SetUserShuffleShardAsync(string userKey, long userID, int battleType, long userBattleID, int shardType, int setCount, object userState) {
            if ((this.SetUserShuffleShardOperationCompleted == null)) {
                this.SetUserShuffleShardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetUserShuffleShardCompleted);
            }
            // Returns immediately; the outcome is reported through SetUserShuffleShardCompleted.
            this.InvokeAsync("SetUserShuffleShard", new object[] {
                        userKey,
                        userID,
                        battleType,
                        userBattleID,
                        shardType,
                        setCount}, this.SetUserShuffleShardOperationCompleted, userState);
        }
        
        private void OnSetUserShuffleShardCompleted(object arg) {
            if ((this.SetUserShuffleShardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetUserShuffleShardCompleted(this, new SetUserShuffleShardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUserShuffleShardListByUserIDBattleType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserShuffleShardListByUserIDBattleType(string userKey, long userID, int battleType) {
            // Three values, as in GetBattleFieldListAtWaitByUser; the DataSet reply uses the
            // default response element name.
            object[] results = this.Invoke("GetUserShuffleShardListByUserIDBattleType", new object[] {
                        userKey,
                        userID,
                        battleType});
            // A null reply remains null after the cast.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserShuffleShardListByUserIDBattleType(string userKey, long userID, int battleType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserShuffleShardListByUserIDBattleType", new object[] {
                        userKey,
                        userID,
                        battleType}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserShuffleShardListByUserIDBattleType(System.IAsyncResult asyncResult) {
            // Returns the DataSet of the matching Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserShuffleShardListByUserIDBattleTypeAsync(string userKey, long userID, int battleType) {
            this.GetUserShuffleShardListByUserIDBattleTypeAsync(userKey, userID, battleType, null);
        }
        
        /// <remarks/>
        public void GetUserShuffleShardListByUserIDBattleTypeAsync(string userKey, long userID, int battleType, object userState) {
            if ((this.GetUserShuffleShardListByUserIDBattleTypeOperationCompleted == null)) {
                this.GetUserShuffleShardListByUserIDBattleTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserShuffleShardListByUserIDBattleTypeCompleted);
            }
            // The event form of the same request, completed through
            // OnGetUserShuffleShardListByUserIDBattleTypeCompleted.
            this.InvokeAsync("GetUserShuffleShardListByUserIDBattleType", new object[] {
                        userKey,
                        userID,
                        battleType}, this.GetUserShuffleShardListByUserIDBattleTypeOperationCompleted, userState);
        }
        
        private void OnGetUserShuffleShardListByUserIDBattleTypeCompleted(object arg) {
            if ((this.GetUserShuffleShardListByUserIDBattleTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserShuffleShardListByUserIDBattleTypeCompleted(this, new GetUserShuffleShardListByUserIDBattleTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckUserQuestForAI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CheckUserQuestForAI(string userKey, long userID, int actType, int actTarget, int actProperty) {
            // Five values: userKey and userID, then the three ints actType, actTarget and
            // actProperty, the same trio that SendBattleComm sends.
            object[] results = this.Invoke("CheckUserQuestForAI", new object[] {
                        userKey,
                        userID,
                        actType,
                        actTarget,
                        actProperty});
            // Reads the EventResult element named by the return attribute.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUserQuestForAI(string userKey, long userID, int actType, int actTarget, int actProperty, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserQuestForAI", new object[] {
                        userKey,
                        userID,
                        actType,
                        actTarget,
                        actProperty}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndCheckUserQuestForAI(System.IAsyncResult asyncResult) {
            // Completes a call started by BeginCheckUserQuestForAI.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void CheckUserQuestForAIAsync(string userKey, long userID, int actType, int actTarget, int actProperty) {
            this.CheckUserQuestForAIAsync(userKey, userID, actType, actTarget, actProperty, null);
        }
        
        /// <remarks/>
        public void CheckUserQuestForAIAsync(string userKey, long userID, int actType, int actTarget, int actProperty, object userState) {
            if ((this.CheckUserQuestForAIOperationCompleted == null)) {
                this.CheckUserQuestForAIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserQuestForAICompleted);
            }
            // Same five values as the blocking form; completion goes to
            // CheckUserQuestForAICompleted.
            this.InvokeAsync("CheckUserQuestForAI", new object[] {
                        userKey,
                        userID,
                        actType,
                        actTarget,
                        actProperty}, this.CheckUserQuestForAIOperationCompleted, userState);
        }
        
        private void OnCheckUserQuestForAICompleted(object arg) {
            if ((this.CheckUserQuestForAICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserQuestForAICompleted(this, new CheckUserQuestForAICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckUserQuestAllForAI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CheckUserQuestAllForAI(long userID, string userKey, long targetID, int actType, int actTarget, int actProperty) {
            // Six values, with userID first and userKey second as in CheckUserSession, then
            // targetID and the three int action values. The array must keep this order for the
            // positional serialization to line up.
            object[] results = this.Invoke("CheckUserQuestAllForAI", new object[] {
                        userID,
                        userKey,
                        targetID,
                        actType,
                        actTarget,
                        actProperty});
            // Element 0 is the EventResult reply.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckUserQuestAllForAI(long userID, string userKey, long targetID, int actType, int actTarget, int actProperty, System.AsyncCallback callback, object asyncState) {
            // Same userID-first order as the blocking form.
            return this.BeginInvoke("CheckUserQuestAllForAI", new object[] {
                        userID,
                        userKey,
                        targetID,
                        actType,
                        actTarget,
                        actProperty}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndCheckUserQuestAllForAI(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the matching BeginCheckUserQuestAllForAI call before the
            // cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void CheckUserQuestAllForAIAsync(long userID, string userKey, long targetID, int actType, int actTarget, int actProperty) {
            // Forwards the six values with a null userState.
            this.CheckUserQuestAllForAIAsync(userID, userKey, targetID, actType, actTarget, actProperty, null);
        }
        
        /// <remarks/>
        public void CheckUserQuestAllForAIAsync(long userID, string userKey, long targetID, int actType, int actTarget, int actProperty, object userState) {
            if ((this.CheckUserQuestAllForAIOperationCompleted == null)) {
                this.CheckUserQuestAllForAIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserQuestAllForAICompleted);
            }
            // Starts the request and returns; the result reaches CheckUserQuestAllForAICompleted
            // subscribers.
            this.InvokeAsync("CheckUserQuestAllForAI", new object[] {
                        userID,
                        userKey,
                        targetID,
                        actType,
                        actTarget,
                        actProperty}, this.CheckUserQuestAllForAIOperationCompleted, userState);
        }
        
        private void OnCheckUserQuestAllForAICompleted(object arg) {
            if ((this.CheckUserQuestAllForAICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The last operation's raise follows the same copy of Results, Error, Cancelled
                // and UserState as every handler above.
                this.CheckUserQuestAllForAICompleted(this, new CheckUserQuestAllForAICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
