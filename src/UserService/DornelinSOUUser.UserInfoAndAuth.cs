/*
 * Client-side SOAP calls for a remote user service, covering session checks, gift box updates,
 * mini icons, basic values, achievements, user info, language, nickname search and auth records.
 * Most operations here come in three call styles built on the SoapHttpClientProtocol base: a
 * blocking method over Invoke, a Begin/End pair over BeginInvoke and EndInvoke, and an event-based
 * XxxAsync method over InvokeAsync. The event-based path creates one SendOrPostCallback per
 * operation on first use and keeps it in a field shared by later calls. The base class posts each
 * finished call to the matching OnXxxCompleted handler, which wraps the raw results in a typed
 * EventArgs and raises the XxxCompleted event. Arguments travel as an object array whose order
 * must match the parameters of the attributed method named by the string, and the first slot of
 * the returned array is the return value.
 */
namespace UserService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DornelinSOUUser : SoapHttpClientProtocol {
        
        /// <summary>
        /// Convenience overload that passes a null userState, so the completed event still fires
        /// but its UserState is null.
        /// </summary>
        public void CheckUserSessionAsync(long userID, string userKey) {
            this.CheckUserSessionAsync(userID, userKey, null);
        }
        
        /// <summary>
        /// Starts the call without blocking and returns at once; the outcome arrives only through
        /// CheckUserSessionCompleted, never as a return value.
        /// </summary>
        public void CheckUserSessionAsync(long userID, string userKey, object userState) {
            // The callback delegate is built once per client instance and reused by every later
            // call, so repeated calls do not allocate a new delegate each time.
            if ((this.CheckUserSessionOperationCompleted == null)) {
                this.CheckUserSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserSessionCompleted);
            }
            // InvokeAsync looks up the SOAP metadata of the method named CheckUserSession on this
            // class, so the string must match that method's name exactly. The base class tracks
            // pending calls by userState, so two calls that are outstanding at the same time need
            // distinct state objects. Note the order here is userID then userKey, unlike most
            // operations below.
            this.InvokeAsync("CheckUserSession", new object[] {
                        userID,
                        userKey}, this.CheckUserSessionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the synchronization context captured when the call started, for example a
        /// UI thread, so handlers can touch that context's objects directly. With no subscriber the
        /// outcome, including any Error, is simply not delivered.
        /// </summary>
        private void OnCheckUserSessionCompleted(object arg) {
            if ((this.CheckUserSessionCompleted != null)) {
                // The cast holds because this method is only registered as the InvokeAsync
                // callback, and the base class always hands it an InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged, so the typed
                // args see exactly what the base class produced.
                this.CheckUserSessionCompleted(this, new CheckUserSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped document/literal style: the request body is one element named UpdateUsersGiftBox
        /// with one child per parameter, each named after its parameter. Renaming a parameter
        /// therefore changes what is sent. The return attribute makes the reply child element
        /// EventResult instead of the default UpdateUsersGiftBoxResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateUsersGiftBox", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult UpdateUsersGiftBox(int itemType, int itemId, int itemCount, string subject, string detail) {
            // Blocks until the reply arrives. A SOAP fault surfaces as an exception here. The
            // array is positional: swapping itemId and itemCount would still compile, but it would
            // send each value under the other's element name.
            object[] results = this.Invoke("UpdateUsersGiftBox", new object[] {
                        itemType,
                        itemId,
                        itemCount,
                        subject,
                        detail});
            // Slot 0 holds the deserialized return value. This operation has no out parameters, so
            // the array has nothing else of use.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Same request as UpdateUsersGiftBox, started without blocking. The callback is not
        /// marshalled back to the caller's context the way the XxxAsync events are, and asyncState
        /// comes back on the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUpdateUsersGiftBox(int itemType, int itemId, int itemCount, string subject, string detail, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateUsersGiftBox", new object[] {
                        itemType,
                        itemId,
                        itemCount,
                        subject,
                        detail}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the call is still running and rethrows any error from it. asyncResult must be
        /// the value returned by BeginUpdateUsersGiftBox.
        /// </summary>
        public EventResult EndUpdateUsersGiftBox(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdateUsersGiftBoxAsync(int itemType, int itemId, int itemCount, string subject, string detail) {
            this.UpdateUsersGiftBoxAsync(itemType, itemId, itemCount, subject, detail, null);
        }
        
        /// <summary>
        /// Event-based twin of UpdateUsersGiftBox; the result is read from
        /// UpdateUsersGiftBoxCompleted rather than returned.
        /// </summary>
        public void UpdateUsersGiftBoxAsync(int itemType, int itemId, int itemCount, string subject, string detail, object userState) {
            // Created lazily on the first event-based call and reused afterwards.
            if ((this.UpdateUsersGiftBoxOperationCompleted == null)) {
                this.UpdateUsersGiftBoxOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUsersGiftBoxCompleted);
            }
            // The name string and argument order must match UpdateUsersGiftBox above, because the
            // base class serializes through that method's attribute and parameter list.
            this.InvokeAsync("UpdateUsersGiftBox", new object[] {
                        itemType,
                        itemId,
                        itemCount,
                        subject,
                        detail}, this.UpdateUsersGiftBoxOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the starting context; if nothing subscribed, the reply or error is dropped.
        /// </summary>
        private void OnUpdateUsersGiftBoxCompleted(object arg) {
            if ((this.UpdateUsersGiftBoxCompleted != null)) {
                // The cast relies on this handler being reachable only as the InvokeAsync
                // callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw Results array; the EventResult sits in slot 0.
                this.UpdateUsersGiftBoxCompleted(this, new UpdateUsersGiftBoxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// With no return attribute, the reply element keeps its default name
        /// CheckMiniIconByUserResult. The parameter order is userKey then userID, the reverse of
        /// CheckUserSessionAsync, so values must be placed by name rather than habit.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckMiniIconByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CheckMiniIconByUser(string userKey, long userID) {
            // userKey goes first and userID second, matching the signature. A long and a string
            // cannot be silently swapped by the compiler here, because the array is typed object.
            object[] results = this.Invoke("CheckMiniIconByUser", new object[] {
                        userKey,
                        userID});
            // The reply is deserialized as a DataSet; its tables and columns come from the schema
            // the server sends with it.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of CheckMiniIconByUser; finish it with EndCheckMiniIconByUser.
        /// </summary>
        public System.IAsyncResult BeginCheckMiniIconByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckMiniIconByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure from the call; otherwise the DataSet is taken from slot 0.
        /// </summary>
        public System.Data.DataSet EndCheckMiniIconByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void CheckMiniIconByUserAsync(string userKey, long userID) {
            this.CheckMiniIconByUserAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// The DataSet reaches callers through CheckMiniIconByUserCompleted.
        /// </summary>
        public void CheckMiniIconByUserAsync(string userKey, long userID, object userState) {
            // Lazily created callback, shared by every CheckMiniIconByUserAsync call on this
            // instance.
            if ((this.CheckMiniIconByUserOperationCompleted == null)) {
                this.CheckMiniIconByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckMiniIconByUserCompleted);
            }
            // Keeps the same userKey, userID order as the blocking method, since the parameters
            // are bound by position.
            this.InvokeAsync("CheckMiniIconByUser", new object[] {
                        userKey,
                        userID}, this.CheckMiniIconByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the outcome on the captured context; this is skipped when no handler is
        /// attached.
        /// </summary>
        private void OnCheckMiniIconByUserCompleted(object arg) {
            if ((this.CheckMiniIconByUserCompleted != null)) {
                // Only InvokeAsync calls this method, so arg is always the base class's completion
                // args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results so handlers can read the DataSet from the typed args.
                this.CheckMiniIconByUserCompleted(this, new CheckMiniIconByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns EventResult but has no return attribute, so the reply element expected is
        /// UpdateMiniIconByUserResult, not EventResult as in UpdateUsersGiftBox. Adding or dropping
        /// the attribute changes which element is read.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateMiniIconByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult UpdateMiniIconByUser(string userKey, long userID, int iconId) {
            // iconId travels third, after the user identity pair.
            object[] results = this.Invoke("UpdateMiniIconByUser", new object[] {
                        userKey,
                        userID,
                        iconId});
            // The EventResult from slot 0 is handed back as is.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Starts UpdateMiniIconByUser asynchronously; pair it with EndUpdateMiniIconByUser.
        /// </summary>
        public System.IAsyncResult BeginUpdateMiniIconByUser(string userKey, long userID, int iconId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateMiniIconByUser", new object[] {
                        userKey,
                        userID,
                        iconId}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until done if needed, then rethrows a failure or returns slot 0.
        /// </summary>
        public EventResult EndUpdateMiniIconByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void UpdateMiniIconByUserAsync(string userKey, long userID, int iconId) {
            this.UpdateMiniIconByUserAsync(userKey, userID, iconId, null);
        }
        
        /// <summary>
        /// Event-based form; the outcome goes to UpdateMiniIconByUserCompleted.
        /// </summary>
        public void UpdateMiniIconByUserAsync(string userKey, long userID, int iconId, object userState) {
            // One delegate per instance, built on first use.
            if ((this.UpdateMiniIconByUserOperationCompleted == null)) {
                this.UpdateMiniIconByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMiniIconByUserCompleted);
            }
            // The argument order userKey, userID, iconId mirrors the blocking method's parameter
            // list.
            this.InvokeAsync("UpdateMiniIconByUser", new object[] {
                        userKey,
                        userID,
                        iconId}, this.UpdateMiniIconByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the context captured at start; dropped if unsubscribed.
        /// </summary>
        private void OnUpdateMiniIconByUserCompleted(object arg) {
            if ((this.UpdateMiniIconByUserCompleted != null)) {
                // arg comes only from InvokeAsync, so the cast always matches.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState through unchanged.
                this.UpdateMiniIconByUserCompleted(this, new UpdateMiniIconByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// As with UpdateMiniIconByUser, there is no return attribute, so the reply child is
        /// ApplyBasicValueByUserResult. Only the user identity is sent; the server decides what
        /// value to apply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/ApplyBasicValueByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult ApplyBasicValueByUser(string userKey, long userID) {
            // Two arguments, userKey then userID, bound by position to the parameters of this
            // method.
            object[] results = this.Invoke("ApplyBasicValueByUser", new object[] {
                        userKey,
                        userID});
            // The EventResult is taken from slot 0.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start; the IAsyncResult must later go to EndApplyBasicValueByUser.
        /// </summary>
        public System.IAsyncResult BeginApplyBasicValueByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplyBasicValueByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Surfaces any fault or transport error raised during the call.
        /// </summary>
        public EventResult EndApplyBasicValueByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Null userState shortcut.
        /// </summary>
        public void ApplyBasicValueByUserAsync(string userKey, long userID) {
            this.ApplyBasicValueByUserAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// The result arrives through ApplyBasicValueByUserCompleted.
        /// </summary>
        public void ApplyBasicValueByUserAsync(string userKey, long userID, object userState) {
            // Lazy, reused delegate; checking for null avoids rebuilding it on every call.
            if ((this.ApplyBasicValueByUserOperationCompleted == null)) {
                this.ApplyBasicValueByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplyBasicValueByUserCompleted);
            }
            // The name string must stay identical to the blocking method's name for the metadata
            // lookup to succeed.
            this.InvokeAsync("ApplyBasicValueByUser", new object[] {
                        userKey,
                        userID}, this.ApplyBasicValueByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skipped silently when no handler is registered.
        /// </summary>
        private void OnApplyBasicValueByUserCompleted(object arg) {
            if ((this.ApplyBasicValueByUserCompleted != null)) {
                // The cast is valid because the base class supplies InvokeCompletedEventArgs to
                // this callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args hold slot 0 as the EventResult.
                this.ApplyBasicValueByUserCompleted(this, new ApplyBasicValueByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name and action keep the spelling CheckUserAchivementOfDontHave, because
        /// the server matches on that exact text. Correcting the spelling in one place only would
        /// break the call. The reply element defaults to CheckUserAchivementOfDontHaveResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserAchivementOfDontHave", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult CheckUserAchivementOfDontHave(string userKey, long userID) {
            // The string here must equal the method name above, including its spelling.
            object[] results = this.Invoke("CheckUserAchivementOfDontHave", new object[] {
                        userKey,
                        userID});
            // Returns the EventResult from slot 0.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the APM pair for this operation.
        /// </summary>
        public System.IAsyncResult BeginCheckUserAchivementOfDontHave(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserAchivementOfDontHave", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any error the call produced before reading slot 0.
        /// </summary>
        public EventResult EndCheckUserAchivementOfDontHave(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void CheckUserAchivementOfDontHaveAsync(string userKey, long userID) {
            this.CheckUserAchivementOfDontHaveAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Event-based start; completion goes to CheckUserAchivementOfDontHaveCompleted.
        /// </summary>
        public void CheckUserAchivementOfDontHaveAsync(string userKey, long userID, object userState) {
            // Built on the first call and kept for later ones.
            if ((this.CheckUserAchivementOfDontHaveOperationCompleted == null)) {
                this.CheckUserAchivementOfDontHaveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserAchivementOfDontHaveCompleted);
            }
            // Same name string and argument order as the blocking method.
            this.InvokeAsync("CheckUserAchivementOfDontHave", new object[] {
                        userKey,
                        userID}, this.CheckUserAchivementOfDontHaveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context and does nothing if there are no subscribers.
        /// </summary>
        private void OnCheckUserAchivementOfDontHaveCompleted(object arg) {
            if ((this.CheckUserAchivementOfDontHaveCompleted != null)) {
                // Always receives the base class's completion args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw outcome to the typed args.
                this.CheckUserAchivementOfDontHaveCompleted(this, new CheckUserAchivementOfDontHaveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation here that sends no userID; it takes a platformID and a deviceID
        /// instead. The return attribute names the reply element EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CreateUserInfo", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CreateUserInfo(string userKey, int platformID, string deviceID) {
            // Order is userKey, platformID, deviceID; platformID is the sole int.
            object[] results = this.Invoke("CreateUserInfo", new object[] {
                        userKey,
                        platformID,
                        deviceID});
            // Slot 0 carries the EventResult.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of CreateUserInfo.
        /// </summary>
        public System.IAsyncResult BeginCreateUserInfo(string userKey, int platformID, string deviceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateUserInfo", new object[] {
                        userKey,
                        platformID,
                        deviceID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginCreateUserInfo call, rethrowing its failure if there was one.
        /// </summary>
        public EventResult EndCreateUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void CreateUserInfoAsync(string userKey, int platformID, string deviceID) {
            this.CreateUserInfoAsync(userKey, platformID, deviceID, null);
        }
        
        /// <summary>
        /// The result is reported through CreateUserInfoCompleted.
        /// </summary>
        public void CreateUserInfoAsync(string userKey, int platformID, string deviceID, object userState) {
            // Delegate created lazily once per instance.
            if ((this.CreateUserInfoOperationCompleted == null)) {
                this.CreateUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateUserInfoCompleted);
            }
            // Arguments mirror the blocking signature by position.
            this.InvokeAsync("CreateUserInfo", new object[] {
                        userKey,
                        platformID,
                        deviceID}, this.CreateUserInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// No handler means the outcome is not delivered.
        /// </summary>
        private void OnCreateUserInfoCompleted(object arg) {
            if ((this.CreateUserInfoCompleted != null)) {
                // The cast matches because only InvokeAsync invokes this method.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw results to the typed args.
                this.CreateUserInfoCompleted(this, new CreateUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// language is sent as a plain int, so its meaning is whatever the service assigns to each
        /// number. The return attribute sets the reply element to EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserLanguage", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult InsertUserLanguage(string userKey, long userID, int language) {
            // userKey, userID, then language, in signature order.
            object[] results = this.Invoke("InsertUserLanguage", new object[] {
                        userKey,
                        userID,
                        language});
            // Returns the deserialized EventResult.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Starts InsertUserLanguage without blocking.
        /// </summary>
        public System.IAsyncResult BeginInsertUserLanguage(string userKey, long userID, int language, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertUserLanguage", new object[] {
                        userKey,
                        userID,
                        language}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and finishes a BeginInsertUserLanguage call.
        /// </summary>
        public EventResult EndInsertUserLanguage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void InsertUserLanguageAsync(string userKey, long userID, int language) {
            this.InsertUserLanguageAsync(userKey, userID, language, null);
        }
        
        /// <summary>
        /// Completion is delivered through InsertUserLanguageCompleted.
        /// </summary>
        public void InsertUserLanguageAsync(string userKey, long userID, int language, object userState) {
            // Reused callback, built on first use.
            if ((this.InsertUserLanguageOperationCompleted == null)) {
                this.InsertUserLanguageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserLanguageCompleted);
            }
            // Must list the arguments in the same order as the blocking method.
            this.InvokeAsync("InsertUserLanguage", new object[] {
                        userKey,
                        userID,
                        language}, this.InsertUserLanguageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivered on the captured context; dropped when unsubscribed.
        /// </summary>
        private void OnInsertUserLanguageCompleted(object arg) {
            if ((this.InsertUserLanguageCompleted != null)) {
                // arg is always InvokeCompletedEventArgs here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the results for handlers.
                this.InsertUserLanguageCompleted(this, new InsertUserLanguageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A generic update: command selects what to change and the two target values are passed as
        /// strings, with their meaning left to the server. The return attribute names the reply
        /// element EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateUserInfo", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult UpdateUserInfo(string userKey, long userID, string command, string targetValue1, string targetValue2) {
            // Five positional arguments; targetValue1 and targetValue2 share a type, so swapping
            // them would compile but send each under the other's element name.
            object[] results = this.Invoke("UpdateUserInfo", new object[] {
                        userKey,
                        userID,
                        command,
                        targetValue1,
                        targetValue2});
            // The EventResult from slot 0.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of UpdateUserInfo.
        /// </summary>
        public System.IAsyncResult BeginUpdateUserInfo(string userKey, long userID, string command, string targetValue1, string targetValue2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateUserInfo", new object[] {
                        userKey,
                        userID,
                        command,
                        targetValue1,
                        targetValue2}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows a failed call, otherwise returns slot 0.
        /// </summary>
        public EventResult EndUpdateUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdateUserInfoAsync(string userKey, long userID, string command, string targetValue1, string targetValue2) {
            this.UpdateUserInfoAsync(userKey, userID, command, targetValue1, targetValue2, null);
        }
        
        /// <summary>
        /// The result surfaces through UpdateUserInfoCompleted.
        /// </summary>
        public void UpdateUserInfoAsync(string userKey, long userID, string command, string targetValue1, string targetValue2, object userState) {
            // Lazy creation keeps a single delegate for all calls.
            if ((this.UpdateUserInfoOperationCompleted == null)) {
                this.UpdateUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserInfoCompleted);
            }
            // Order must match the blocking method: userKey, userID, command, targetValue1,
            // targetValue2.
            this.InvokeAsync("UpdateUserInfo", new object[] {
                        userKey,
                        userID,
                        command,
                        targetValue1,
                        targetValue2}, this.UpdateUserInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context if any handler is attached.
        /// </summary>
        private void OnUpdateUserInfoCompleted(object arg) {
            if ((this.UpdateUserInfoCompleted != null)) {
                // The cast is safe to assume because only InvokeAsync calls this method.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the raw outcome through.
                this.UpdateUserInfoCompleted(this, new UpdateUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet under the default reply element GetUserInfoResult, since there is no
        /// return attribute.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserInfo", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserInfo(string userKey, long userID) {
            // userKey before userID, as in the signature.
            object[] results = this.Invoke("GetUserInfo", new object[] {
                        userKey,
                        userID});
            // The DataSet's layout is set by the schema the server sends.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin half of GetUserInfo.
        /// </summary>
        public System.IAsyncResult BeginGetUserInfo(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserInfo", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call and rethrows any error from it.
        /// </summary>
        public System.Data.DataSet EndGetUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetUserInfoAsync(string userKey, long userID) {
            this.GetUserInfoAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// The DataSet arrives through GetUserInfoCompleted.
        /// </summary>
        public void GetUserInfoAsync(string userKey, long userID, object userState) {
            // Callback created once and reused.
            if ((this.GetUserInfoOperationCompleted == null)) {
                this.GetUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInfoCompleted);
            }
            // Name and order match the blocking method.
            this.InvokeAsync("GetUserInfo", new object[] {
                        userKey,
                        userID}, this.GetUserInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dropped when there are no subscribers.
        /// </summary>
        private void OnGetUserInfoCompleted(object arg) {
            if ((this.GetUserInfoCompleted != null)) {
                // Always InvokeCompletedEventArgs from the base class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose the DataSet from slot 0.
                this.GetUserInfoCompleted(this, new GetUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Looks up users by friendNickName on behalf of the caller identified by userKey and
        /// userID; the matches come back as a DataSet under
        /// SearchUserOfNickNameForFriendListResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/SearchUserOfNickNameForFriendList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet SearchUserOfNickNameForFriendList(string userKey, long userID, string friendNickName) {
            // friendNickName goes third, after the caller's identity.
            object[] results = this.Invoke("SearchUserOfNickNameForFriendList", new object[] {
                        userKey,
                        userID,
                        friendNickName});
            // The DataSet of matches from slot 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the nickname search.
        /// </summary>
        public System.IAsyncResult BeginSearchUserOfNickNameForFriendList(string userKey, long userID, string friendNickName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SearchUserOfNickNameForFriendList", new object[] {
                        userKey,
                        userID,
                        friendNickName}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the search and rethrows any failure.
        /// </summary>
        public System.Data.DataSet EndSearchUserOfNickNameForFriendList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant.
        /// </summary>
        public void SearchUserOfNickNameForFriendListAsync(string userKey, long userID, string friendNickName) {
            this.SearchUserOfNickNameForFriendListAsync(userKey, userID, friendNickName, null);
        }
        
        /// <summary>
        /// Search results are reported through SearchUserOfNickNameForFriendListCompleted.
        /// </summary>
        public void SearchUserOfNickNameForFriendListAsync(string userKey, long userID, string friendNickName, object userState) {
            // Built lazily and shared across calls.
            if ((this.SearchUserOfNickNameForFriendListOperationCompleted == null)) {
                this.SearchUserOfNickNameForFriendListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchUserOfNickNameForFriendListCompleted);
            }
            // Same positional order as the blocking method.
            this.InvokeAsync("SearchUserOfNickNameForFriendList", new object[] {
                        userKey,
                        userID,
                        friendNickName}, this.SearchUserOfNickNameForFriendListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skipped when nobody subscribed.
        /// </summary>
        private void OnSearchUserOfNickNameForFriendListCompleted(object arg) {
            if ((this.SearchUserOfNickNameForFriendListCompleted != null)) {
                // Cast matches the base class's completion args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the raw results.
                this.SearchUserOfNickNameForFriendListCompleted(this, new SearchUserOfNickNameForFriendListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Seven parameters, each sent as a child element named after it, so authID, authToken,
        /// nickName and profileURL are order-sensitive strings. The reply element is EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserAuth", RequestNamespace = "http://dornelin.net/", ResponseNamespace = "http://dornelin.net/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult InsertUserAuth(string userKey, long userID, int authType, string authID, string authToken, string nickName, string profileURL) {
            // Four string arguments in a row: a misordering compiles but sends, for example,
            // nickName's value under authToken's name.
            object[] results = this.Invoke("InsertUserAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID,
                        authToken,
                        nickName,
                        profileURL});
            // Returns slot 0.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Starts InsertUserAuth without blocking.
        /// </summary>
        public System.IAsyncResult BeginInsertUserAuth(string userKey, long userID, int authType, string authID, string authToken, string nickName, string profileURL, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertUserAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID,
                        authToken,
                        nickName,
                        profileURL}, callback, asyncState);
        }

        /// <summary>
        /// Finishes a BeginInsertUserAuth call.
        /// </summary>
        public EventResult EndInsertUserAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Passes a null userState.
        /// </summary>
        public void InsertUserAuthAsync(string userKey, long userID, int authType, string authID, string authToken, string nickName, string profileURL) {
            this.InsertUserAuthAsync(userKey, userID, authType, authID, authToken, nickName, profileURL, null);
        }

        /// <summary>
        /// Outcome is delivered via InsertUserAuthCompleted.
        /// </summary>
        public void InsertUserAuthAsync(string userKey, long userID, int authType, string authID, string authToken, string nickName, string profileURL, object userState) {
            // One delegate per instance, built on first use.
            if ((this.InsertUserAuthOperationCompleted == null)) {
                this.InsertUserAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserAuthCompleted);
            }
            // Order must stay userKey, userID, authType, authID, authToken, nickName, profileURL.
            this.InvokeAsync("InsertUserAuth", new object[] {
                        userKey,
                        userID,
                        authType,
                        authID,
                        authToken,
                        nickName,
                        profileURL}, this.InsertUserAuthOperationCompleted, userState);
        }

        /// <summary>
        /// Runs only if a handler is attached.
        /// </summary>
        private void OnInsertUserAuthCompleted(object arg) {
            if ((this.InsertUserAuthCompleted != null)) {
                // arg is always the base class's completion args here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw outcome.
                this.InsertUserAuthCompleted(this, new InsertUserAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// targetID is a second long beside userID, identifying a separate record; command and the
        /// two target values then describe the change. The reply element is EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateUserAuth", RequestNamespace = "http://dornelin.net/", ResponseNamespace = "http://dornelin.net/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult UpdateUserAuth(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2) {
            // userID and targetID are both long, so swapping them would compile but target the
            // wrong record.
            object[] results = this.Invoke("UpdateUserAuth", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2});
            // The EventResult from slot 0.
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Non-blocking start of UpdateUserAuth.
        /// </summary>
        public System.IAsyncResult BeginUpdateUserAuth(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateUserAuth", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2}, callback, asyncState);
        }

        /// <summary>
        /// Completes the call, rethrowing any error from it.
        /// </summary>
        public EventResult EndUpdateUserAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }

        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdateUserAuthAsync(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2) {
            this.UpdateUserAuthAsync(userKey, userID, targetID,  command, targetValue1, targetValue2, null);
        }

        /// <summary>
        /// The result surfaces through UpdateUserAuthCompleted.
        /// </summary>
        public void UpdateUserAuthAsync(string userKey, long userID, long targetID, string command, string targetValue1, string targetValue2, object userState) {
            // Lazy, reused delegate.
            if ((this.UpdateUserAuthOperationCompleted == null)) {
                this.UpdateUserAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserAuthCompleted);
            }
            // Positional order matches the blocking method.
            this.InvokeAsync("UpdateUserAuth", new object[] {
                        userKey,
                        userID,
                        targetID,
                        command,
                        targetValue1,
                        targetValue2}, this.UpdateUserAuthOperationCompleted, userState);
        }

        /// <summary>
        /// Dropped when unsubscribed.
        /// </summary>
        private void OnUpdateUserAuthCompleted(object arg) {
            if ((this.UpdateUserAuthCompleted != null)) {
                // Cast relies on this being the InvokeAsync callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the results to the typed args.
                this.UpdateUserAuthCompleted(this, new UpdateUserAuthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The parameter keeps the name autyType, and that name is the element sent on the wire.
        /// Renaming it to match authType elsewhere would change the request the server receives.
        /// The reply element is EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/SwapUserInfoByAuth", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult SwapUserInfoByAuth(string userKey, long userID, int autyType, string authID) {
            // Four arguments: userKey, userID, autyType, authID.
            object[] results = this.Invoke("SwapUserInfoByAuth", new object[] {
                        userKey,
                        userID,
                        autyType,
                        authID});
            // Returns the deserialized EventResult.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Begin half of SwapUserInfoByAuth.
        /// </summary>
        public System.IAsyncResult BeginSwapUserInfoByAuth(string userKey, long userID, int autyType, string authID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SwapUserInfoByAuth", new object[] {
                        userKey,
                        userID,
                        autyType,
                        authID}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows a failed call, otherwise returns slot 0.
        /// </summary>
        public EventResult EndSwapUserInfoByAuth(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SwapUserInfoByAuthAsync(string userKey, long userID, int autyType, string authID) {
            this.SwapUserInfoByAuthAsync(userKey, userID, autyType, authID, null);
        }
        
        /// <summary>
        /// Event-based start. The callback field is filled with OnSwapUserInfoByAuthCompleted on
        /// first use, which is what raises the completion for this operation.
        /// </summary>
        public void SwapUserInfoByAuthAsync(string userKey, long userID, int autyType, string authID, object userState) {
            if ((this.SwapUserInfoByAuthOperationCompleted == null)) {
                this.SwapUserInfoByAuthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSwapUserInfoByAuthCompleted);
            }
            // Same name string and argument order as the blocking method, since the base class
            // binds arguments through that method's metadata.
            this.InvokeAsync("SwapUserInfoByAuth", new object[] {
                        userKey,
                        userID,
                        autyType,
                        authID}, this.SwapUserInfoByAuthOperationCompleted, userState);
        }
    }
}
