/*
 * Calls remote user operations (invites, online status, decks and deck sets) over SOAP through the
 * SoapHttpClientProtocol base, offering each operation as a blocking call, a Begin/End pair or an
 * event-based ...Async call. Every form hands the base class an operation name string and an
 * object array of arguments in parameter order. The base class uses that name to find a method in
 * this class with a SoapDocumentMethod attribute, and reads the SOAP action, namespaces and
 * parameter list from that method; so the name strings, method names and argument order must stay
 * in step. Replies come back as an object array whose first element is cast to EventResult or
 * DataSet. The event-based path keeps one SendOrPostCallback per operation, created on first use,
 * and each On...Completed method repackages the base class's InvokeCompletedEventArgs into a typed
 * args object raised on the matching ...Completed event.
 */
namespace UserService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DornelinSOUUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertUserInvite(string userKey, long userID, long buddyID, string nickName, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke sends the request without blocking and returns at once. The IAsyncResult
            // it returns is the only handle for collecting the reply, so it must later be passed
            // to EndInsertUserInvite. The callback, which may be null, runs when the reply or a
            // failure arrives. The array is matched to the parameters of the InsertUserInvite
            // method by position, so its order must not change.
            return this.BeginInvoke("InsertUserInvite", new object[] {
                        userKey,
                        userID,
                        buddyID,
                        nickName}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndInsertUserInvite(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the request started by BeginInsertUserInvite has finished.
            // Any transport error or SOAP fault from that request is thrown here, not in the
            // callback, so the End call is where failures have to be caught.
            object[] results = this.EndInvoke(asyncResult);
            // The service's return value is the first element of the deserialized reply; the cast
            // throws InvalidCastException if that element was read as some other type.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void InsertUserInviteAsync(string userKey, long userID, long buddyID, string nickName) {
            // The short overload passes a null userState. Completed events from several such calls
            // therefore carry the same UserState and cannot be told apart by it.
            this.InsertUserInviteAsync(userKey, userID, buddyID, nickName, null);
        }
        
        /// <remarks/>
        public void InsertUserInviteAsync(string userKey, long userID, long buddyID, string nickName, object userState) {
            // Created once, so every call of this operation shares one callback that dispatches to
            // the InsertUserInviteCompleted handler.
            if ((this.InsertUserInviteOperationCompleted == null)) {
                // The delegate wraps OnInsertUserInviteCompleted. The base class posts it through
                // the AsyncOperation created for each call, so when a SynchronizationContext is
                // present, such as on a UI thread, the handler runs on the thread that called
                // InsertUserInviteAsync.
                this.InsertUserInviteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserInviteCompleted);
            }
            // InvokeAsync returns immediately, and the result, error or cancellation arrives only
            // through the callback above. userState is handed back unchanged in the completed args
            // and is the key that CancelAsync uses to find this call, so overlapping calls should
            // each pass their own object.
            this.InvokeAsync("InsertUserInvite", new object[] {
                        userKey,
                        userID,
                        buddyID,
                        nickName}, this.InsertUserInviteOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class invokes this once for each InsertUserInvite call started through
        /// InsertUserInviteAsync, whether it finished, failed or was cancelled.
        /// </summary>
        private void OnInsertUserInviteCompleted(object arg) {
            if ((this.InsertUserInviteCompleted != null)) {
                // The cast relies on the base class passing InvokeCompletedEventArgs to every
                // SendOrPostCallback it completes. Results, Error, Cancelled and UserState are all
                // read from it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array goes into the typed args together with Error, Cancelled
                // and UserState. A handler should check Error and Cancelled before using any
                // result, because a failed or cancelled call has no usable reply.
                this.InsertUserInviteCompleted(this, new InsertUserInviteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateUserInvite", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult UpdateUserInvite(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2) {
            // Invoke puts the six arguments, in this order, into the wrapped request element,
            // sends it and blocks until the reply arrives. A SOAP fault from the service is thrown
            // as SoapException, and network failures as WebException. command, targetValue1 and
            // targetValue2 travel as plain strings, so their meaning is set entirely by the
            // service.
            object[] results = this.Invoke("UpdateUserInvite", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2});
            // The XmlElement("EventResult") attribute on the return value names the reply element
            // that the serializer reads into results[0].
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateUserInvite(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2, System.AsyncCallback callback, object asyncState) {
            // Sends the same message as UpdateUserInvite but without blocking. EndUpdateUserInvite
            // must later be called with the returned IAsyncResult to get either the EventResult or
            // the exception.
            return this.BeginInvoke("UpdateUserInvite", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndUpdateUserInvite(System.IAsyncResult asyncResult) {
            // If the request is still in flight this waits for it, and it then throws any fault or
            // network error the request hit.
            object[] results = this.EndInvoke(asyncResult);
            // results[0] holds the EventResult element named in UpdateUserInvite's return
            // attribute.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateUserInviteAsync(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2) {
            // Forwards with a null userState; the overload below shows how the state travels into
            // the completion event.
            this.UpdateUserInviteAsync(userKey, userID, targetID, command, targetValue1, targetValue2, null);
        }
        
        /// <remarks/>
        public void UpdateUserInviteAsync(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2, object userState) {
            if ((this.UpdateUserInviteOperationCompleted == null)) {
                // Only the first UpdateUserInviteAsync call allocates this delegate; later calls
                // find the field set and reuse it.
                this.UpdateUserInviteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserInviteCompleted);
            }
            // The array must match UpdateUserInvite's parameter list in count and order, because
            // the base class serializes it against that method's metadata.
            this.InvokeAsync("UpdateUserInvite", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2}, this.UpdateUserInviteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Target of UpdateUserInviteOperationCompleted; it receives the outcome of every
        /// UpdateUserInviteAsync call on this client instance.
        /// </summary>
        private void OnUpdateUserInviteCompleted(object arg) {
            // With no handler attached to UpdateUserInviteCompleted, the result and any Error are dropped and no
            // exception is raised.
            if ((this.UpdateUserInviteCompleted != null)) {
                // arg is the same InvokeCompletedEventArgs the base class built for this call;
                // only its fields are forwarded.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wrapping the base args in UpdateUserInviteCompletedEventArgs gives subscribers
                // this operation's own args type, while Error, Cancelled and UserState pass
                // through unchanged.
                this.UpdateUserInviteCompleted(this, new UpdateUserInviteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserInviteList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public DataSet GetUserInviteList(string userKey, long userID) {
            // The reply is deserialized into a DataSet, so its tables and columns follow whatever
            // schema the service sends. Callers must look up tables and columns by name at run
            // time, as nothing here fixes the layout.
            object[] results = this.Invoke("GetUserInviteList", new object[] {
                        userKey,
                        userID});
            // If the reply carries no value, results[0] is null and the cast to DataSet passes it
            // through as null, so callers should check for null before reading Tables.
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserInviteList(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Keep the returned IAsyncResult for EndGetUserInviteList, the only place where the
            // DataSet or an exception from this request comes back.
            return this.BeginInvoke("GetUserInviteList", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserInviteList(System.IAsyncResult asyncResult) {
            // Blocks until the list request completes and throws any error it met.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserInviteListAsync(string userKey, long userID) {
            // Forwards with a null userState to the overload below.
            this.GetUserInviteListAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void GetUserInviteListAsync(string userKey, long userID, object userState) {
            if ((this.GetUserInviteListOperationCompleted == null)) {
                // Bound once per client instance; every GetUserInviteListAsync call shares this
                // delegate.
                this.GetUserInviteListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInviteListCompleted);
            }
            // userState comes back as UserState in GetUserInviteListCompletedEventArgs, which is
            // how a handler tells overlapping list requests apart.
            this.InvokeAsync("GetUserInviteList", new object[] {
                        userKey,
                        userID}, this.GetUserInviteListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion point for GetUserInviteListAsync, run through the synchronization context
        /// captured when the call started.
        /// </summary>
        private void OnGetUserInviteListCompleted(object arg) {
            // Without a handler on GetUserInviteListCompleted, the list and any error are discarded.
            if ((this.GetUserInviteListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataSet stays inside invokeArgs.Results; GetUserInviteListCompletedEventArgs
                // takes the whole array along with the status fields.
                this.GetUserInviteListCompleted(this, new GetUserInviteListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserInvitedList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public DataSet GetUserInvitedList(string userKey, long userID) {
            // Same shape as GetUserInviteList, but a different operation name gives a different
            // SOAP action and request element. Swapping the two name strings would quietly fetch
            // the other list instead of failing.
            object[] results = this.Invoke("GetUserInvitedList", new object[] {
                        userKey,
                        userID});
            // A missing value comes back as null, as in the invite list.
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserInvitedList(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Begin half of GetUserInvitedList; pair it with EndGetUserInvitedList using the
            // returned IAsyncResult.
            return this.BeginInvoke("GetUserInvitedList", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserInvitedList(System.IAsyncResult asyncResult) {
            // Throws here any failure from the request started by BeginGetUserInvitedList.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserInvitedListAsync(string userKey, long userID) {
            // Forwards with a null userState.
            this.GetUserInvitedListAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void GetUserInvitedListAsync(string userKey, long userID, object userState) {
            if ((this.GetUserInvitedListOperationCompleted == null)) {
                // Lazily bound, so the field stays null until the first GetUserInvitedListAsync
                // call.
                this.GetUserInvitedListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInvitedListCompleted);
            }
            // The array must match GetUserInvitedList's parameters, because the base class
            // serializes it against that method.
            this.InvokeAsync("GetUserInvitedList", new object[] {
                        userKey,
                        userID}, this.GetUserInvitedListOperationCompleted, userState);
        }
        
        private void OnGetUserInvitedListCompleted(object arg) {
            // Completion is dropped when no handler is attached to GetUserInvitedListCompleted.
            if ((this.GetUserInvitedListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the raw results array plus Error, Cancelled and UserState
                // for the handler to check.
                this.GetUserInvitedListCompleted(this, new GetUserInvitedListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/SuggestUserListForInviet", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public DataSet SuggestUserListForInviet(string userKey, long userID) {
            // The string passed to Invoke must match this method's name exactly, because the base
            // class looks up the SOAP action and parameter metadata under that name.
            object[] results = this.Invoke("SuggestUserListForInviet", new object[] {
                        userKey,
                        userID});
            // As with the other list calls, an empty reply yields null rather than an exception.
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSuggestUserListForInviet(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Starts SuggestUserListForInviet without blocking; the IAsyncResult must go to
            // EndSuggestUserListForInviet.
            return this.BeginInvoke("SuggestUserListForInviet", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndSuggestUserListForInviet(System.IAsyncResult asyncResult) {
            // Waits for the suggestion request if needed and throws any fault or network error it
            // hit.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void SuggestUserListForInvietAsync(string userKey, long userID) {
            // Null userState: completion events from such calls cannot be told apart by UserState.
            this.SuggestUserListForInvietAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void SuggestUserListForInvietAsync(string userKey, long userID, object userState) {
            if ((this.SuggestUserListForInvietOperationCompleted == null)) {
                // The delegate is created once and reused by every later
                // SuggestUserListForInvietAsync call on this instance.
                this.SuggestUserListForInvietOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSuggestUserListForInvietCompleted);
            }
            // Each overlapping call should pass its own userState so that CancelAsync and the
            // completed handler can identify it.
            this.InvokeAsync("SuggestUserListForInviet", new object[] {
                        userKey,
                        userID}, this.SuggestUserListForInvietOperationCompleted, userState);
        }
        
        private void OnSuggestUserListForInvietCompleted(object arg) {
            // Completion is dropped when no handler is attached to SuggestUserListForInvietCompleted.
            if ((this.SuggestUserListForInvietCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Repackages the base args as SuggestUserListForInvietCompletedEventArgs for
                // subscribers.
                this.SuggestUserListForInvietCompleted(this, new SuggestUserListForInvietCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UserOnlineUpdate", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult UserOnlineUpdate(string userKey, long userID) {
            // Only the key and ID are sent, and the reply is an EventResult. Each call is a full
            // blocking round trip, so calling it on a UI thread stalls that thread until the reply
            // arrives or the client's Timeout runs out.
            object[] results = this.Invoke("UserOnlineUpdate", new object[] {
                        userKey,
                        userID});
            // results[0] is the EventResult element named by the return attribute above.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUserOnlineUpdate(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of UserOnlineUpdate; EndUserOnlineUpdate must receive the returned
            // IAsyncResult.
            return this.BeginInvoke("UserOnlineUpdate", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndUserOnlineUpdate(System.IAsyncResult asyncResult) {
            // Any error from the online update is thrown here, not in the callback passed to
            // BeginUserOnlineUpdate.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void UserOnlineUpdateAsync(string userKey, long userID) {
            // Forwards with a null userState.
            this.UserOnlineUpdateAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void UserOnlineUpdateAsync(string userKey, long userID, object userState) {
            if ((this.UserOnlineUpdateOperationCompleted == null)) {
                // Bound on first use; the field then holds the one delegate for all
                // UserOnlineUpdateAsync calls.
                this.UserOnlineUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserOnlineUpdateCompleted);
            }
            // The argument pair must match UserOnlineUpdate's parameter order: key first, then ID.
            this.InvokeAsync("UserOnlineUpdate", new object[] {
                        userKey,
                        userID}, this.UserOnlineUpdateOperationCompleted, userState);
        }
        
        private void OnUserOnlineUpdateCompleted(object arg) {
            // Completion and any error are dropped when no handler is attached to UserOnlineUpdateCompleted.
            if ((this.UserOnlineUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive Error, Cancelled and UserState unchanged, along with the raw
                // results.
                this.UserOnlineUpdateCompleted(this, new UserOnlineUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserDeck", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult InsertUserDeck(string userKey, long userID, string deckName) {
            // deckName goes to the service as given, and this proxy does no checking, so null or
            // empty names reach the service as they are.
            object[] results = this.Invoke("InsertUserDeck", new object[] {
                        userKey,
                        userID,
                        deckName});
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertUserDeck(string userKey, long userID, string deckName, System.AsyncCallback callback, object asyncState) {
            // Begin half of InsertUserDeck; the returned IAsyncResult is needed by
            // EndInsertUserDeck.
            return this.BeginInvoke("InsertUserDeck", new object[] {
                        userKey,
                        userID,
                        deckName}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndInsertUserDeck(System.IAsyncResult asyncResult) {
            // Blocks until the insert completes and throws any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void InsertUserDeckAsync(string userKey, long userID, string deckName) {
            // Forwards with a null userState.
            this.InsertUserDeckAsync(userKey, userID, deckName, null);
        }
        
        /// <remarks/>
        public void InsertUserDeckAsync(string userKey, long userID, string deckName, object userState) {
            if ((this.InsertUserDeckOperationCompleted == null)) {
                // Shared delegate for InsertUserDeckAsync, created only on the first call.
                this.InsertUserDeckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserDeckCompleted);
            }
            // The three arguments must keep InsertUserDeck's parameter order.
            this.InvokeAsync("InsertUserDeck", new object[] {
                        userKey,
                        userID,
                        deckName}, this.InsertUserDeckOperationCompleted, userState);
        }
        
        private void OnInsertUserDeckCompleted(object arg) {
            // Completion is dropped when no handler is attached to InsertUserDeckCompleted.
            if ((this.InsertUserDeckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // InsertUserDeckCompletedEventArgs carries the raw results and the call's status
                // to subscribers.
                this.InsertUserDeckCompleted(this, new InsertUserDeckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserDeckAndSet", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult InsertUserDeckAndSet(string userKey, long userID, string deckName, string deckList) {
            // deckList is sent as one opaque string. This proxy neither builds nor parses it, so
            // its format is set entirely by the service.
            object[] results = this.Invoke("InsertUserDeckAndSet", new object[] {
                        userKey,
                        userID,
                        deckName,
                        deckList});
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertUserDeckAndSet(string userKey, long userID, string deckName, string deckList, System.AsyncCallback callback, object asyncState) {
            // Same message as InsertUserDeckAndSet, sent without blocking.
            return this.BeginInvoke("InsertUserDeckAndSet", new object[] {
                        userKey,
                        userID,
                        deckName,
                        deckList}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndInsertUserDeckAndSet(System.IAsyncResult asyncResult) {
            // Throws here any fault the service returned for the insert, or any network error.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void InsertUserDeckAndSetAsync(string userKey, long userID, string deckName, string deckList) {
            // Forwards with a null userState.
            this.InsertUserDeckAndSetAsync(userKey, userID, deckName, deckList, null);
        }
        
        /// <remarks/>
        public void InsertUserDeckAndSetAsync(string userKey, long userID, string deckName, string deckList, object userState) {
            if ((this.InsertUserDeckAndSetOperationCompleted == null)) {
                // Created on first use and reused by all later InsertUserDeckAndSetAsync calls.
                this.InsertUserDeckAndSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserDeckAndSetCompleted);
            }
            // The order (key, ID, deckName, deckList) must match InsertUserDeckAndSet, because
            // both string arguments share a type and a swap would not be caught.
            this.InvokeAsync("InsertUserDeckAndSet", new object[] {
                        userKey,
                        userID,
                        deckName,
                        deckList}, this.InsertUserDeckAndSetOperationCompleted, userState);
        }
        
        private void OnInsertUserDeckAndSetCompleted(object arg) {
            // Completion is dropped when no handler is attached to InsertUserDeckAndSetCompleted.
            if ((this.InsertUserDeckAndSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers must check Error before using the result held in the raw results.
                this.InsertUserDeckAndSetCompleted(this, new InsertUserDeckAndSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateUserDeckAndSet", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult UpdateUserDeckAndSet(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2) {
            // Same six-argument shape as UpdateUserInvite. targetID, command and both value
            // strings are forwarded without any check here, so the service alone decides what each
            // command does.
            object[] results = this.Invoke("UpdateUserDeckAndSet", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2});
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateUserDeckAndSet(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2, System.AsyncCallback callback, object asyncState) {
            // Begin half of UpdateUserDeckAndSet; keep the IAsyncResult for
            // EndUpdateUserDeckAndSet.
            return this.BeginInvoke("UpdateUserDeckAndSet", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndUpdateUserDeckAndSet(System.IAsyncResult asyncResult) {
            // Waits for the update and throws any failure raised during it.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateUserDeckAndSetAsync(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2) {
            // Forwards with a null userState.
            this.UpdateUserDeckAndSetAsync(userKey, userID, targetID, command, targetValue1, targetValue2, null);
        }
        
        /// <remarks/>
        public void UpdateUserDeckAndSetAsync(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2, object userState) {
            if ((this.UpdateUserDeckAndSetOperationCompleted == null)) {
                // The delegate is allocated once per client instance and shared by every
                // UpdateUserDeckAndSetAsync call.
                this.UpdateUserDeckAndSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserDeckAndSetCompleted);
            }
            // The three strings are interchangeable by type, so only their position tells the
            // service which is command and which are values.
            this.InvokeAsync("UpdateUserDeckAndSet", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2}, this.UpdateUserDeckAndSetOperationCompleted, userState);
        }
        
        private void OnUpdateUserDeckAndSetCompleted(object arg) {
            // Completion is dropped when no handler is attached to UpdateUserDeckAndSetCompleted.
            if ((this.UpdateUserDeckAndSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the outcome of the update to UpdateUserDeckAndSetCompleted subscribers in
                // typed form.
                this.UpdateUserDeckAndSetCompleted(this, new UpdateUserDeckAndSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserDeckListByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public DataSet GetUserDeckListByUser(string userKey, long userID) {
            // Returns the user's decks as a DataSet whose schema comes from the reply.
            object[] results = this.Invoke("GetUserDeckListByUser", new object[] {
                        userKey,
                        userID});
            // A reply with no value gives null here, not an empty DataSet.
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserDeckListByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must be passed to EndGetUserDeckListByUser to obtain the
            // DataSet.
            return this.BeginInvoke("GetUserDeckListByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserDeckListByUser(System.IAsyncResult asyncResult) {
            // Throws any failure from the deck list request.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserDeckListByUserAsync(string userKey, long userID) {
            // Forwards with a null userState.
            this.GetUserDeckListByUserAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void GetUserDeckListByUserAsync(string userKey, long userID, object userState) {
            if ((this.GetUserDeckListByUserOperationCompleted == null)) {
                // Bound on the first GetUserDeckListByUserAsync call and reused afterwards.
                this.GetUserDeckListByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserDeckListByUserCompleted);
            }
            this.InvokeAsync("GetUserDeckListByUser", new object[] {
                        userKey,
                        userID}, this.GetUserDeckListByUserOperationCompleted, userState);
        }
        
        private void OnGetUserDeckListByUserCompleted(object arg) {
            // Completion is dropped when no handler is attached to GetUserDeckListByUserCompleted.
            if ((this.GetUserDeckListByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args give subscribers the results array together with Error and
                // Cancelled.
                this.GetUserDeckListByUserCompleted(this, new GetUserDeckListByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/DeleteUserDeckAndSet", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult DeleteUserDeckAndSet(string userKey, long userID, long deckID) {
            // This method has no XmlElement attribute on its return value, so the reply element
            // read into results[0] is matched by the serializer's default name rather than
            // "EventResult".
            object[] results = this.Invoke("DeleteUserDeckAndSet", new object[] {
                        userKey,
                        userID,
                        deckID});
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDeleteUserDeckAndSet(string userKey, long userID, long deckID, System.AsyncCallback callback, object asyncState) {
            // Starts the delete without blocking; EndDeleteUserDeckAndSet collects the outcome.
            return this.BeginInvoke("DeleteUserDeckAndSet", new object[] {
                        userKey,
                        userID,
                        deckID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndDeleteUserDeckAndSet(System.IAsyncResult asyncResult) {
            // Throws here any fault or network error from the delete.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void DeleteUserDeckAndSetAsync(string userKey, long userID, long deckID) {
            // Forwards with a null userState.
            this.DeleteUserDeckAndSetAsync(userKey, userID, deckID, null);
        }
        
        /// <remarks/>
        public void DeleteUserDeckAndSetAsync(string userKey, long userID, long deckID, object userState) {
            if ((this.DeleteUserDeckAndSetOperationCompleted == null)) {
                // Shared delegate, created when DeleteUserDeckAndSetAsync is first called.
                this.DeleteUserDeckAndSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteUserDeckAndSetCompleted);
            }
            // deckID is the third argument, matching DeleteUserDeckAndSet's parameter order.
            this.InvokeAsync("DeleteUserDeckAndSet", new object[] {
                        userKey,
                        userID,
                        deckID}, this.DeleteUserDeckAndSetOperationCompleted, userState);
        }
        
        private void OnDeleteUserDeckAndSetCompleted(object arg) {
            // Completion is dropped when no handler is attached to DeleteUserDeckAndSetCompleted.
            if ((this.DeleteUserDeckAndSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the delete outcome, including any Error, to DeleteUserDeckAndSetCompleted
                // subscribers.
                this.DeleteUserDeckAndSetCompleted(this, new DeleteUserDeckAndSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserDeckSet", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult InsertUserDeckSet(string userKey, long userID, long userDeckID, long userShardID) {
            // userDeckID and userShardID are both long, so swapping them would compile and be sent
            // without complaint; their order must match the service.
            object[] results = this.Invoke("InsertUserDeckSet", new object[] {
                        userKey,
                        userID,
                        userDeckID,
                        userShardID});
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginInsertUserDeckSet(string userKey, long userID, long userDeckID, long userShardID, System.AsyncCallback callback, object asyncState) {
            // Begin half of InsertUserDeckSet; keep the IAsyncResult for EndInsertUserDeckSet.
            return this.BeginInvoke("InsertUserDeckSet", new object[] {
                        userKey,
                        userID,
                        userDeckID,
                        userShardID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndInsertUserDeckSet(System.IAsyncResult asyncResult) {
            // Blocks until the insert finishes and throws any failure from it.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void InsertUserDeckSetAsync(string userKey, long userID, long userDeckID, long userShardID) {
            // Forwards with a null userState.
            this.InsertUserDeckSetAsync(userKey, userID, userDeckID, userShardID, null);
        }
        
        /// <remarks/>
        public void InsertUserDeckSetAsync(string userKey, long userID, long userDeckID, long userShardID, object userState) {
            if ((this.InsertUserDeckSetOperationCompleted == null)) {
                // Created once and reused by every InsertUserDeckSetAsync call on this instance.
                this.InsertUserDeckSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserDeckSetCompleted);
            }
            // The four arguments go over in InsertUserDeckSet's parameter order.
            this.InvokeAsync("InsertUserDeckSet", new object[] {
                        userKey,
                        userID,
                        userDeckID,
                        userShardID}, this.InsertUserDeckSetOperationCompleted, userState);
        }
        
        private void OnInsertUserDeckSetCompleted(object arg) {
            // Completion is dropped when no handler is attached to InsertUserDeckSetCompleted.
            if ((this.InsertUserDeckSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the insert outcome and the caller's UserState.
                this.InsertUserDeckSetCompleted(this, new InsertUserDeckSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdatetUserDeckSet", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult UpdatetUserDeckSet(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2) {
            // The string passed to Invoke must stay identical to this method's name, because the
            // base class reads the SOAP action and parameters under that name.
            object[] results = this.Invoke("UpdatetUserDeckSet", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2});
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdatetUserDeckSet(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2, System.AsyncCallback callback, object asyncState) {
            // Same message as UpdatetUserDeckSet, sent without blocking.
            return this.BeginInvoke("UpdatetUserDeckSet", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndUpdatetUserDeckSet(System.IAsyncResult asyncResult) {
            // Throws any fault or network error from the update started by
            // BeginUpdatetUserDeckSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatetUserDeckSetAsync(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2) {
            // Forwards with a null userState.
            this.UpdatetUserDeckSetAsync(userKey, userID, targetID, command, targetValue1, targetValue2, null);
        }
        
        /// <remarks/>
        public void UpdatetUserDeckSetAsync(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2, object userState) {
            if ((this.UpdatetUserDeckSetOperationCompleted == null)) {
                // Bound on first use, then shared by all UpdatetUserDeckSetAsync calls.
                this.UpdatetUserDeckSetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatetUserDeckSetCompleted);
            }
            // Argument order must match UpdatetUserDeckSet, as the three strings cannot be told
            // apart by type.
            this.InvokeAsync("UpdatetUserDeckSet", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2}, this.UpdatetUserDeckSetOperationCompleted, userState);
        }
        
        private void OnUpdatetUserDeckSetCompleted(object arg) {
            // Completion is dropped when no handler is attached to UpdatetUserDeckSetCompleted.
            if ((this.UpdatetUserDeckSetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Gives UpdatetUserDeckSetCompleted subscribers the result along with Error,
                // Cancelled and UserState.
                this.UpdatetUserDeckSetCompleted(this, new UpdatetUserDeckSetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserDeckSetListByDeck", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public DataSet GetUserDeckSetListByDeck(string userKey, long userID, long userDeckID) {
            // userDeckID limits the request to the deck sets of one deck, and the reply's DataSet
            // schema comes from the service.
            object[] results = this.Invoke("GetUserDeckSetListByDeck", new object[] {
                        userKey,
                        userID,
                        userDeckID});
            // An empty reply gives null here, so callers must check before reading tables.
            return ((DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserDeckSetListByDeck(string userKey, long userID, long userDeckID, System.AsyncCallback callback, object asyncState) {
            // The returned IAsyncResult must be passed to EndGetUserDeckSetListByDeck.
            return this.BeginInvoke("GetUserDeckSetListByDeck", new object[] {
                        userKey,
                        userID,
                        userDeckID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserDeckSetListByDeck(System.IAsyncResult asyncResult) {
            // Waits for the deck set request and throws any failure it hit.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserDeckSetListByDeckAsync(string userKey, long userID, long userDeckID) {
            // Passes a null userState to the overload that takes one, so the completion cannot be
            // matched to this call by UserState.
            this.GetUserDeckSetListByDeckAsync(userKey, userID, userDeckID, null);
        }
    }
}
