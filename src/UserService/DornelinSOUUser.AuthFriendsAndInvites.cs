/*
 * Wraps SOAP calls to a user service. Each operation packs its arguments into an object array in
 * signature order and hands it, with the operation name, to the SoapHttpClientProtocol base class,
 * which builds a document/literal wrapped request, sends it over HTTP and deserializes the reply.
 * Most operations come in three forms that send the same request: a blocking method that unpacks
 * results[0], a Begin/End pair split around an IAsyncResult, and an Async overload that reports
 * through a Completed event. The Async forms lazily cache one SendOrPostCallback per operation in
 * an instance field. A private On...Completed handler then turns the base class's
 * InvokeCompletedEventArgs into a typed event-args object for that operation.
 */
namespace UserService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    public partial class DornelinSOUUser : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Receives the InvokeCompletedEventArgs that the base class posts when a
        /// SwapUserInfoByAuth call started through InvokeAsync finishes, and re-raises it as the
        /// typed SwapUserInfoByAuthCompleted event. With no handler attached the outcome is
        /// dropped, including any Error, so a caller of the Async form must subscribe before the
        /// call completes.
        /// </summary>
        private void OnSwapUserInfoByAuthCompleted(object arg) {
            if ((this.SwapUserInfoByAuthCompleted != null)) {
                // The cast holds because InvokeAsync hands this argument type to its completion
                // callback; Results, Error, Cancelled and UserState are passed through so the
                // handler sees the same outcome and the caller's own state object.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SwapUserInfoByAuthCompleted(this, new SwapUserInfoByAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// These attributes decide what goes on the wire: the SOAPAction, the request and response
        /// namespaces, literal use and wrapped parameters. The return attribute makes the
        /// serializer read the reply's value from an element named EventResult, so these values
        /// must agree with the service's description.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/DeleteUserAuth", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult DeleteUserAuth(string userKey, long userID, long targetID) {
            // Invoke finds this method's SOAP metadata by the name string, so the string must stay
            // equal to the method name, and the array must follow the signature order. For
            // example, DeleteUserAuth("k", 5, 9) sends userKey "k", userID 5 and targetID 9 in
            // that order. The call blocks until the reply arrives, and a SOAP fault surfaces as an
            // exception rather than as a result.
            object[] results = this.Invoke("DeleteUserAuth", new object[] {
                        userKey,
                        userID,
                        targetID});
            // The method has no out or ref parameters, so the reply array holds one value and
            // results[0] is the deserialized EventResult.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Starts the same request as DeleteUserAuth without blocking. The callback runs when the
        /// reply is ready, and asyncState comes back on the returned IAsyncResult; that
        /// IAsyncResult is the token EndDeleteUserAuth needs to collect the result.
        /// </summary>
        public System.IAsyncResult BeginDeleteUserAuth(string userKey, long userID, long targetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteUserAuth", new object[] {
                        userKey,
                        userID,
                        targetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits, if needed, for the call begun by BeginDeleteUserAuth and returns its EventResult.
        /// A transport error or SOAP fault from that call is thrown here, not from the Begin
        /// method.
        /// </summary>
        public EventResult EndDeleteUserAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with no state object, so UserState in the completed event is null.
        /// </summary>
        public void DeleteUserAuthAsync(string userKey, long userID, long targetID) {
            this.DeleteUserAuthAsync(userKey, userID, targetID, null);
        }
        
        public void DeleteUserAuthAsync(string userKey, long userID, long targetID, object userState) {
            // The completion delegate is created on the first Async call and kept in the field, so
            // later calls reuse one SendOrPostCallback instead of allocating a new one each time.
            if ((this.DeleteUserAuthOperationCompleted == null)) {
                this.DeleteUserAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteUserAuthCompleted);
            }
            // Unlike BeginInvoke, InvokeAsync delivers completion through the cached callback on
            // the caller's synchronization context, and that callback raises
            // DeleteUserAuthCompleted. userState comes back as UserState and is also the key a
            // caller can pass to CancelAsync.
            this.InvokeAsync("DeleteUserAuth", new object[] {
                        userKey,
                        userID,
                        targetID}, this.DeleteUserAuthOperationCompleted, userState);
        }

        /// <summary>
        /// Raises DeleteUserAuthCompleted with the outcome of a call started by
        /// DeleteUserAuthAsync. It does nothing when no handler is subscribed.
        /// </summary>
        private void OnDeleteUserAuthCompleted(object arg) {
            if ((this.DeleteUserAuthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteUserAuthCompleted(this, new DeleteUserAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// No return attribute renames the reply element here, so the serializer reads the DataSet
        /// under its default name for this operation. A DataSet reply carries its own schema along
        /// with the rows, and it is rebuilt as a new DataSet on this side.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserAuthByAuth", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserAuthByAuth(string userKey, long userID, int authType, string authID) {
            // authType goes out as an int and authID as a string, after userKey and userID. The
            // proxy passes any authType value through without checking it; its meaning is settled
            // by the service.
            object[] results = this.Invoke("GetUserAuthByAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID});
            // results[0] is the rebuilt DataSet. Which tables and columns it holds depends wholly
            // on the service's reply, so callers have to look for the tables they expect.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Non-blocking start of the same four-argument request. The values are copied into the
        /// request array now, so reassigning the caller's variables afterwards does not change what
        /// is sent.
        /// </summary>
        public System.IAsyncResult BeginGetUserAuthByAuth(string userKey, long userID, int authType, string authID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserAuthByAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetUserAuthByAuth call and returns its DataSet, rethrowing any failure
        /// that happened while the request was in flight.
        /// </summary>
        public System.Data.DataSet EndGetUserAuthByAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, which also means this call cannot be singled out later by state
        /// object.
        /// </summary>
        public void GetUserAuthByAuthAsync(string userKey, long userID, int authType, string authID) {
            this.GetUserAuthByAuthAsync(userKey, userID, authType, authID, null);
        }
        
        public void GetUserAuthByAuthAsync(string userKey, long userID, int authType, string authID, object userState) {
            // Lazily creates the shared completion delegate for GetUserAuthByAuth; every later
            // Async call for this operation reuses it.
            if ((this.GetUserAuthByAuthOperationCompleted == null)) {
                this.GetUserAuthByAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserAuthByAuthCompleted);
            }
            // The reply is delivered to OnGetUserAuthByAuthCompleted, and the DataSet reaches the
            // caller only through the Completed event, not as a return value.
            this.InvokeAsync("GetUserAuthByAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID}, this.GetUserAuthByAuthOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the base-class completion data in GetUserAuthByAuthCompletedEventArgs so
        /// subscribers get the DataSet outcome together with Error, Cancelled and UserState.
        /// </summary>
        private void OnGetUserAuthByAuthCompleted(object arg) {
            if ((this.GetUserAuthByAuthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserAuthByAuthCompleted(this, new GetUserAuthByAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the caller's key and id, and the reply is a DataSet read under the
        /// serializer's default element name because no return attribute is given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserAuthListByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserAuthListByUser(string userKey, long userID) {
            // The two-element array order, userKey then userID, must match the signature because
            // the base class pairs values with parameters by position.
            object[] results = this.Invoke("GetUserAuthListByUser", new object[] {
                        userKey,
                        userID});
            // A single return value and no out parameters, so index 0 is the whole answer.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Same request as GetUserAuthListByUser, split around an IAsyncResult so the calling
        /// thread is not held while it waits for the reply.
        /// </summary>
        public System.IAsyncResult BeginGetUserAuthListByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserAuthListByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error from the pending call, so a failed request is seen only when this End
        /// method runs.
        /// </summary>
        public System.Data.DataSet EndGetUserAuthListByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetUserAuthListByUserAsync(string userKey, long userID) {
            this.GetUserAuthListByUserAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Passing userState lets a caller tell several GetUserAuthListByUser requests apart when
        /// their completions arrive through the one shared event.
        /// </summary>
        public void GetUserAuthListByUserAsync(string userKey, long userID, object userState) {
            if ((this.GetUserAuthListByUserOperationCompleted == null)) {
                this.GetUserAuthListByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserAuthListByUserCompleted);
            }
            // The cached delegate routes the reply to OnGetUserAuthListByUserCompleted on the
            // captured synchronization context.
            this.InvokeAsync("GetUserAuthListByUser", new object[] {
                        userKey,
                        userID}, this.GetUserAuthListByUserOperationCompleted, userState);
        }

        /// <summary>
        /// Skips raising the event when there are no subscribers; otherwise forwards the outcome as
        /// GetUserAuthListByUserCompletedEventArgs.
        /// </summary>
        private void OnGetUserAuthListByUserCompleted(object arg) {
            if ((this.GetUserAuthListByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserAuthListByUserCompleted(this, new GetUserAuthListByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation in this group that takes no userKey or userID, just a deviceID and an
        /// authID string; its reply is read from the EventResult element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserInfoAndUserAuth", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CheckUserInfoAndUserAuth(string deviceID, string authID) {
            // deviceID comes before authID in the request array; swapping these two strings would
            // compile yet send each value under the other parameter.
            object[] results = this.Invoke("CheckUserInfoAndUserAuth", new object[] {
                        deviceID,
                        authID});
            // results[0] holds the service's EventResult for the deviceID and authID pair.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Asynchronous form of the same two-string request; the IAsyncResult it returns is needed
        /// by EndCheckUserInfoAndUserAuth.
        /// </summary>
        public System.IAsyncResult BeginCheckUserInfoAndUserAuth(string deviceID, string authID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserInfoAndUserAuth", new object[] {
                        deviceID,
                        authID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns the EventResult, or throws the exception the call
        /// produced.
        /// </summary>
        public EventResult EndCheckUserInfoAndUserAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void CheckUserInfoAndUserAuthAsync(string deviceID, string authID) {
            this.CheckUserInfoAndUserAuthAsync(deviceID, authID, null);
        }
        
        /// <summary>
        /// Creates the completion delegate only once, then starts the request with the caller's
        /// userState.
        /// </summary>
        public void CheckUserInfoAndUserAuthAsync(string deviceID, string authID, object userState) {
            if ((this.CheckUserInfoAndUserAuthOperationCompleted == null)) {
                this.CheckUserInfoAndUserAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserInfoAndUserAuthCompleted);
            }
            // The outcome comes back through CheckUserInfoAndUserAuthCompleted rather than as a
            // return value.
            this.InvokeAsync("CheckUserInfoAndUserAuth", new object[] {
                        deviceID,
                        authID}, this.CheckUserInfoAndUserAuthOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards Results, Error, Cancelled and UserState into
        /// CheckUserInfoAndUserAuthCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnCheckUserInfoAndUserAuthCompleted(object arg) {
            if ((this.CheckUserInfoAndUserAuthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserInfoAndUserAuthCompleted(this, new CheckUserInfoAndUserAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Its parameter shape matches GetUserAuthByAuth (key, id, authType, authID), but the reply
        /// is an EventResult rather than a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserFriendByAuth", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult InsertUserFriendByAuth(string userKey, long userID, int authType, string authID) {
            // The four values go out as string, long, int and string in signature order; the base
            // class serializes each according to this method's declared parameter types.
            object[] results = this.Invoke("InsertUserFriendByAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID});
            // Returns the single EventResult from the reply.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Starts InsertUserFriendByAuth without waiting; the callback is invoked once the reply or
        /// an error is available.
        /// </summary>
        public System.IAsyncResult BeginInsertUserFriendByAuth(string userKey, long userID, int authType, string authID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertUserFriendByAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID}, callback, asyncState);
        }
        
        /// <summary>
        /// Any failure of the insert request appears here as an exception when the call is ended.
        /// </summary>
        public EventResult EndInsertUserFriendByAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void InsertUserFriendByAuthAsync(string userKey, long userID, int authType, string authID) {
            this.InsertUserFriendByAuthAsync(userKey, userID, authType, authID, null);
        }
        
        /// <summary>
        /// Caches the callback on first use, then sends the same four arguments as the blocking
        /// form.
        /// </summary>
        public void InsertUserFriendByAuthAsync(string userKey, long userID, int authType, string authID, object userState) {
            if ((this.InsertUserFriendByAuthOperationCompleted == null)) {
                this.InsertUserFriendByAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserFriendByAuthCompleted);
            }
            // The completion is routed to OnInsertUserFriendByAuthCompleted; userState comes back
            // unchanged in the event args.
            this.InvokeAsync("InsertUserFriendByAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID}, this.InsertUserFriendByAuthOperationCompleted, userState);
        }

        /// <summary>
        /// Raises InsertUserFriendByAuthCompleted with the finished call's data; with no
        /// subscribers the outcome, including any error, is not observed.
        /// </summary>
        private void OnInsertUserFriendByAuthCompleted(object arg) {
            if ((this.InsertUserFriendByAuthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertUserFriendByAuthCompleted(this, new InsertUserFriendByAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes authIDList as one string rather than a collection, so the proxy never splits or
        /// joins entries; the caller must build it in whatever format the service parses.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserFriendOfAuth", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CheckUserFriendOfAuth(string userKey, long userID, int authType, string authIDList) {
            // authIDList is sent as a single string value in fourth position, exactly as the
            // caller passed it.
            object[] results = this.Invoke("CheckUserFriendOfAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authIDList});
            // One EventResult comes back for the whole list, so any per-entry detail has to be
            // carried inside that object.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Asynchronous start of CheckUserFriendOfAuth with the same single-string list argument.
        /// </summary>
        public System.IAsyncResult BeginCheckUserFriendOfAuth(string userKey, long userID, int authType, string authIDList, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserFriendOfAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authIDList}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and returns its EventResult, rethrowing any error raised during the
        /// request.
        /// </summary>
        public EventResult EndCheckUserFriendOfAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void CheckUserFriendOfAuthAsync(string userKey, long userID, int authType, string authIDList) {
            this.CheckUserFriendOfAuthAsync(userKey, userID, authType, authIDList, null);
        }
        
        /// <summary>
        /// Creates the shared completion delegate on first use and starts the request without
        /// blocking.
        /// </summary>
        public void CheckUserFriendOfAuthAsync(string userKey, long userID, int authType, string authIDList, object userState) {
            if ((this.CheckUserFriendOfAuthOperationCompleted == null)) {
                this.CheckUserFriendOfAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserFriendOfAuthCompleted);
            }
            this.InvokeAsync("CheckUserFriendOfAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authIDList}, this.CheckUserFriendOfAuthOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the completion data into CheckUserFriendOfAuthCompletedEventArgs for
        /// subscribers of CheckUserFriendOfAuthCompleted.
        /// </summary>
        private void OnCheckUserFriendOfAuthCompleted(object arg) {
            if ((this.CheckUserFriendOfAuthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserFriendOfAuthCompleted(this, new CheckUserFriendOfAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same two-argument shape as GetUserAuthListByUser, and the reply is likewise a DataSet
        /// read under the default element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserFriendListByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserFriendListByUser(string userKey, long userID) {
            // userKey then userID, in signature order.
            object[] results = this.Invoke("GetUserFriendListByUser", new object[] {
                        userKey,
                        userID});
            // The rebuilt DataSet from the reply; its tables come from the service, not from this
            // proxy.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Returns at once with an IAsyncResult for the pending request; pass it to
        /// EndGetUserFriendListByUser.
        /// </summary>
        public System.IAsyncResult BeginGetUserFriendListByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserFriendListByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the friend list reply arrives if it has not yet, then returns the DataSet
        /// or throws the call's error.
        /// </summary>
        public System.Data.DataSet EndGetUserFriendListByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetUserFriendListByUserAsync(string userKey, long userID) {
            this.GetUserFriendListByUserAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Lazily builds the callback for this operation, then issues the request through
        /// InvokeAsync.
        /// </summary>
        public void GetUserFriendListByUserAsync(string userKey, long userID, object userState) {
            if ((this.GetUserFriendListByUserOperationCompleted == null)) {
                this.GetUserFriendListByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserFriendListByUserCompleted);
            }
            this.InvokeAsync("GetUserFriendListByUser", new object[] {
                        userKey,
                        userID}, this.GetUserFriendListByUserOperationCompleted, userState);
        }

        /// <summary>
        /// Raises GetUserFriendListByUserCompleted when subscribed; the DataSet travels inside the
        /// event args.
        /// </summary>
        private void OnGetUserFriendListByUserCompleted(object arg) {
            if ((this.GetUserFriendListByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserFriendListByUserCompleted(this, new GetUserFriendListByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-entry counterpart of InsertUserInviteAuthGroup: it takes one authID string where
        /// that operation takes an authIDList; both return an EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserInviteAuth", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult InsertUserInviteAuth(string userKey, long userID, int authType, string authID) {
            // Arguments in signature order: userKey, userID, authType, authID.
            object[] results = this.Invoke("InsertUserInviteAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID});
            // Returns the EventResult element from the reply.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Non-blocking start of InsertUserInviteAuth; the asyncState given here is readable from
        /// the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginInsertUserInviteAuth(string userKey, long userID, int authType, string authID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertUserInviteAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends InsertUserInviteAuth and returns its EventResult, or throws the call's failure.
        /// </summary>
        public EventResult EndInsertUserInviteAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void InsertUserInviteAuthAsync(string userKey, long userID, int authType, string authID) {
            this.InsertUserInviteAuthAsync(userKey, userID, authType, authID, null);
        }
        
        /// <summary>
        /// Stores the completion delegate on first use so repeated invites share one callback
        /// object.
        /// </summary>
        public void InsertUserInviteAuthAsync(string userKey, long userID, int authType, string authID, object userState) {
            if ((this.InsertUserInviteAuthOperationCompleted == null)) {
                this.InsertUserInviteAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserInviteAuthCompleted);
            }
            // The request is sent through InvokeAsync, and its result reaches the caller only
            // through InsertUserInviteAuthCompleted.
            this.InvokeAsync("InsertUserInviteAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID}, this.InsertUserInviteAuthOperationCompleted, userState);
        }

        /// <summary>
        /// Maps the base-class completion data to InsertUserInviteAuthCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnInsertUserInviteAuthCompleted(object arg) {
            if ((this.InsertUserInviteAuthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertUserInviteAuthCompleted(this, new InsertUserInviteAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends several auth ids as one authIDList string in a single request and gets back one
        /// EventResult for the whole group.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserInviteAuthGroup", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult InsertUserInviteAuthGroup(string userKey, long userID, int authType, string authIDList) {
            // The list string is passed as given; an empty string is still sent as a value, and
            // what it means is decided by the service.
            object[] results = this.Invoke("InsertUserInviteAuthGroup", new object[] {
                        userKey,
                        userID,
                        authType,
                        authIDList});
            // The single EventResult for the group request.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Asynchronous start of the group invite with the same four arguments.
        /// </summary>
        public System.IAsyncResult BeginInsertUserInviteAuthGroup(string userKey, long userID, int authType, string authIDList, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertUserInviteAuthGroup", new object[] {
                        userKey,
                        userID,
                        authType,
                        authIDList}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the group invite and returns its EventResult, or throws the error the call
        /// hit.
        /// </summary>
        public EventResult EndInsertUserInviteAuthGroup(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void InsertUserInviteAuthGroupAsync(string userKey, long userID, int authType, string authIDList) {
            this.InsertUserInviteAuthGroupAsync(userKey, userID, authType, authIDList, null);
        }
        
        /// <summary>
        /// First use creates the callback; the request then goes out through InvokeAsync with the
        /// caller's userState.
        /// </summary>
        public void InsertUserInviteAuthGroupAsync(string userKey, long userID, int authType, string authIDList, object userState) {
            if ((this.InsertUserInviteAuthGroupOperationCompleted == null)) {
                this.InsertUserInviteAuthGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserInviteAuthGroupCompleted);
            }
            this.InvokeAsync("InsertUserInviteAuthGroup", new object[] {
                        userKey,
                        userID,
                        authType,
                        authIDList}, this.InsertUserInviteAuthGroupOperationCompleted, userState);
        }

        /// <summary>
        /// Raises InsertUserInviteAuthGroupCompleted if a handler is attached; otherwise the
        /// outcome is discarded.
        /// </summary>
        private void OnInsertUserInviteAuthGroupCompleted(object arg) {
            if ((this.InsertUserInviteAuthGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertUserInviteAuthGroupCompleted(this, new InsertUserInviteAuthGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same argument shape as CheckUserFriendOfAuth (one list string and an authType), and it
        /// also returns a single EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserInviteAuth", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CheckUserInviteAuth(string userKey, long userID, int authType, string authIDList) {
            // Four values in signature order, with authIDList passed as the raw string.
            object[] results = this.Invoke("CheckUserInviteAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authIDList});
            // Returns the EventResult read from the reply.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Starts CheckUserInviteAuth without blocking the calling thread.
        /// </summary>
        public System.IAsyncResult BeginCheckUserInviteAuth(string userKey, long userID, int authType, string authIDList, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserInviteAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authIDList}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call; errors raised during the request surface here.
        /// </summary>
        public EventResult EndCheckUserInviteAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void CheckUserInviteAuthAsync(string userKey, long userID, int authType, string authIDList) {
            this.CheckUserInviteAuthAsync(userKey, userID, authType, authIDList, null);
        }
        
        /// <summary>
        /// Creates the completion delegate once and then dispatches the request asynchronously.
        /// </summary>
        public void CheckUserInviteAuthAsync(string userKey, long userID, int authType, string authIDList, object userState) {
            if ((this.CheckUserInviteAuthOperationCompleted == null)) {
                this.CheckUserInviteAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserInviteAuthCompleted);
            }
            this.InvokeAsync("CheckUserInviteAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authIDList}, this.CheckUserInviteAuthOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the outcome as CheckUserInviteAuthCompletedEventArgs to
        /// CheckUserInviteAuthCompleted subscribers.
        /// </summary>
        private void OnCheckUserInviteAuthCompleted(object arg) {
            if ((this.CheckUserInviteAuthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserInviteAuthCompleted(this, new CheckUserInviteAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the user's key and id, with no auth data, and returns an EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserInviteState", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CheckUserInviteState(string userKey, long userID) {
            // A two-element array, userKey then userID.
            object[] results = this.Invoke("CheckUserInviteState", new object[] {
                        userKey,
                        userID});
            // Returns the EventResult from the reply.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Asynchronous start of CheckUserInviteState.
        /// </summary>
        public System.IAsyncResult BeginCheckUserInviteState(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserInviteState", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call begun by BeginCheckUserInviteState and returns its EventResult, or
        /// throws its error.
        /// </summary>
        public EventResult EndCheckUserInviteState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void CheckUserInviteStateAsync(string userKey, long userID) {
            this.CheckUserInviteStateAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Lazily creates the callback for this operation, then starts the request.
        /// </summary>
        public void CheckUserInviteStateAsync(string userKey, long userID, object userState) {
            if ((this.CheckUserInviteStateOperationCompleted == null)) {
                this.CheckUserInviteStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserInviteStateCompleted);
            }
            this.InvokeAsync("CheckUserInviteState", new object[] {
                        userKey,
                        userID}, this.CheckUserInviteStateOperationCompleted, userState);
        }

        /// <summary>
        /// Raises CheckUserInviteStateCompleted with the finished call's data when a handler
        /// exists.
        /// </summary>
        private void OnCheckUserInviteStateCompleted(object arg) {
            if ((this.CheckUserInviteStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserInviteStateCompleted(this, new CheckUserInviteStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the user's invite auth entries as a DataSet, read under the default reply
        /// element name because no return attribute is set.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserInviteAuthListByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserInviteAuthListByUser(string userKey, long userID) {
            // userKey and userID in signature order.
            object[] results = this.Invoke("GetUserInviteAuthListByUser", new object[] {
                        userKey,
                        userID});
            // The rebuilt DataSet from the reply.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <summary>
        /// Starts the list request and returns the IAsyncResult that EndGetUserInviteAuthListByUser
        /// needs.
        /// </summary>
        public System.IAsyncResult BeginGetUserInviteAuthListByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserInviteAuthListByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataSet, or throws if the request failed.
        /// </summary>
        public System.Data.DataSet EndGetUserInviteAuthListByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetUserInviteAuthListByUserAsync(string userKey, long userID) {
            this.GetUserInviteAuthListByUserAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Caches the callback on first use, then sends the request through InvokeAsync.
        /// </summary>
        public void GetUserInviteAuthListByUserAsync(string userKey, long userID, object userState) {
            if ((this.GetUserInviteAuthListByUserOperationCompleted == null)) {
                this.GetUserInviteAuthListByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInviteAuthListByUserCompleted);
            }
            this.InvokeAsync("GetUserInviteAuthListByUser", new object[] {
                        userKey,
                        userID}, this.GetUserInviteAuthListByUserOperationCompleted, userState);
        }

        /// <summary>
        /// Delivers the DataSet outcome through GetUserInviteAuthListByUserCompleted when
        /// subscribed.
        /// </summary>
        private void OnGetUserInviteAuthListByUserCompleted(object arg) {
            if ((this.GetUserInviteAuthListByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserInviteAuthListByUserCompleted(this, new GetUserInviteAuthListByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike DeleteUserAuth, no XmlElementAttribute names the return element here, so the
        /// EventResult is read from the reply under the serializer's default name for this
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/DeleteUserFriend", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult DeleteUserFriend(string userKey, long userID, long targetID) {
            // userKey, userID and targetID go out in that order; the targetID is passed through as
            // given.
            object[] results = this.Invoke("DeleteUserFriend", new object[] {
                        userKey,
                        userID,
                        targetID});
            // Casts the single reply value to EventResult.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Asynchronous start of DeleteUserFriend with the same three arguments.
        /// </summary>
        public System.IAsyncResult BeginDeleteUserFriend(string userKey, long userID, long targetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteUserFriend", new object[] {
                        userKey,
                        userID,
                        targetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call and returns the EventResult, rethrowing any error from the request.
        /// </summary>
        public EventResult EndDeleteUserFriend(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void DeleteUserFriendAsync(string userKey, long userID, long targetID) {
            this.DeleteUserFriendAsync(userKey, userID, targetID, null);
        }
        
        /// <summary>
        /// First call creates and stores the completion delegate, and later calls reuse it.
        /// </summary>
        public void DeleteUserFriendAsync(string userKey, long userID, long targetID, object userState) {
            if ((this.DeleteUserFriendOperationCompleted == null)) {
                this.DeleteUserFriendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteUserFriendCompleted);
            }
            // The result comes back only through DeleteUserFriendCompleted, together with the
            // caller's userState.
            this.InvokeAsync("DeleteUserFriend", new object[] {
                        userKey,
                        userID,
                        targetID}, this.DeleteUserFriendOperationCompleted, userState);
        }

        /// <summary>
        /// Raises DeleteUserFriendCompleted with the finished call's Results, Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnDeleteUserFriendCompleted(object arg) {
            if ((this.DeleteUserFriendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteUserFriendCompleted(this, new DeleteUserFriendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an invite aimed at a buddyID, with a nickName string, rather than at an auth id,
        /// and reads the reply from the EventResult element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserInvite", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult InsertUserInvite(string userKey, long userID, long buddyID, string nickName) {
            // Argument order is userKey, userID, buddyID, nickName; buddyID and userID are both
            // longs, so swapping them would still compile but would send each id in the other's
            // place.
            object[] results = this.Invoke("InsertUserInvite", new object[] {
                        userKey,
                        userID,
                        buddyID,
                        nickName});
            // The reply's single value, returned as the EventResult of the invite request.
            return ((EventResult)(results[0]));
        }
    }
}
