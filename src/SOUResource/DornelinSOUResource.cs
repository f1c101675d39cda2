/*
 * Calls a SOAP web service over HTTP, with one remote operation per group of members, and all
 * groups share the endpoint Url set in the constructor. Each operation can be used three ways. A
 * blocking method calls Invoke and casts the first reply element. A Begin/End pair wraps
 * BeginInvoke and EndInvoke. An event-based XxxAsync overload pair calls InvokeAsync, and its
 * completion reaches a private OnXxxCompleted method through a SendOrPostCallback field created on
 * first use. That method raises the matching public event only when a handler is attached, and
 * replies arrive either as a DataSet or as an EventResult.
 */
namespace SOUResource {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members instead of into them.
    /// WebServiceBinding gives the binding name and the XML namespace shared by every operation
    /// below. DesignerCategory "code" makes design tools open the file as code rather than in a
    /// visual designer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Dornelin_x0020_SOU_x0020_ResourceSoap", Namespace="http://dornelin.net/")]
    public class DornelinSOUResource : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Cached completion delegates, one per operation. Each stays null until the first call to
        /// its XxxAsync method creates it, and that same delegate is then reused for every later
        /// call on this instance.
        /// </summary>
        private System.Threading.SendOrPostCallback GetPlatformInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetServiceInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback SouUserInquiryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCollectInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetGroupScoreDataOperationCompleted;
        /// <summary>
        /// Same lazy caching as the neighbouring fields, here for the group score and name
        /// operation.
        /// </summary>
        private System.Threading.SendOrPostCallback GetGroupScoreAndNameDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateGroupScoreByGMOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMaxScoreGroupEventByUserOperationCompleted;
        
        /// <summary>
        /// Only Url is set here, so timeouts, credentials and other settings keep the
        /// SoapHttpClientProtocol defaults. No slash is inserted between the setting and the path,
        /// so the setting has to end in one for the path to join correctly.
        /// </summary>
        public DornelinSOUResource()
            : base() {
            // The default endpoint is under the server address setting. Callers can assign Url after construction to
            // point at another host before issuing any call.
            this.Url = GameSettings.ServerUrl + "SOUW/Resource.asmx";
        }

        /// <summary>
        /// Completion events fire only for calls started through the XxxAsync methods; blocking
        /// calls and Begin/End calls never raise them. InvokeAsync reports completion through the
        /// synchronization context captured when the call starts, so in a UI application the
        /// handler runs on the thread that started the call.
        /// </summary>
        public event GetPlatformInfoListCompletedEventHandler GetPlatformInfoListCompleted;
        
        public event GetServiceInfoListCompletedEventHandler GetServiceInfoListCompleted;
        
        public event SouUserInquiryCompletedEventHandler SouUserInquiryCompleted;
        
        public event GetCollectInfoListCompletedEventHandler GetCollectInfoListCompleted;
        
        public event DeleteUserInfoCompletedEventHandler DeleteUserInfoCompleted;
        
        public event GetGroupScoreDataCompletedEventHandler GetGroupScoreDataCompleted;
        
        public event GetGroupScoreAndNameDataCompletedEventHandler GetGroupScoreAndNameDataCompleted;
        
        public event UpdateGroupScoreByGMCompletedEventHandler UpdateGroupScoreByGMCompleted;
        
        public event GetMaxScoreGroupEventByUserCompletedEventHandler GetMaxScoreGroupEventByUserCompleted;
        
        /// <summary>
        /// Document/literal wrapped binding: the request body is one element named after the
        /// operation in the given namespace, with each parameter as a child element. The first
        /// string is the SOAPAction header sent with the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetPlatformInfoList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetPlatformInfoList() {
            // Invoke finds this method's SOAP metadata by the name it is given, so the string must
            // stay identical to the C# method name. The call blocks until the reply arrives and
            // throws on a SOAP fault or a transport error.
            object[] results = this.Invoke("GetPlatformInfoList", new object[0]);
            // Element 0 holds the operation's return value; the operation has no out parameters,
            // so the array has nothing after it.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking. The callback runs once the reply is in, and
        /// asyncState is available from the returned IAsyncResult. That IAsyncResult must be handed
        /// to EndGetPlatformInfoList to collect the result.
        /// </summary>
        public System.IAsyncResult BeginGetPlatformInfoList(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPlatformInfoList", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet EndGetPlatformInfoList(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call has not finished and rethrows any fault or transport
            // error here, not inside the callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Overload with no user state, so a handler cannot tell this call apart from others by
        /// UserState.
        /// </summary>
        public void GetPlatformInfoListAsync() {
            this.GetPlatformInfoListAsync(null);
        }
        
        public void GetPlatformInfoListAsync(object userState) {
            // Created on the first call only; later calls reuse this delegate, which always
            // targets OnGetPlatformInfoListCompleted.
            if ((this.GetPlatformInfoListOperationCompleted == null)) {
                this.GetPlatformInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPlatformInfoListCompleted);
            }
            // Returns at once. userState comes back unchanged in the completion event's UserState,
            // which lets a handler match replies when several calls are in flight.
            this.InvokeAsync("GetPlatformInfoList", new object[0], this.GetPlatformInfoListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the boxed InvokeCompletedEventArgs from InvokeAsync and repackages it in this
        /// operation's own event-args type.
        /// </summary>
        private void OnGetPlatformInfoListCompleted(object arg) {
            // With no subscriber, the reply and any Error are dropped without notice. A caller
            // that needs the outcome must attach the handler before starting the call.
            if ((this.GetPlatformInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged. A handler should
                // check Error and Cancelled before it uses the reply.
                this.GetPlatformInfoListCompleted(this, new GetPlatformInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as GetPlatformInfoList: there are no parameters, so an empty argument array
        /// is sent, and the reply is read as a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetServiceInfoList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetServiceInfoList() {
            object[] results = this.Invoke("GetServiceInfoList", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The callback and asyncState behave as in BeginGetPlatformInfoList; pair this call with
        /// EndGetServiceInfoList.
        /// </summary>
        public System.IAsyncResult BeginGetServiceInfoList(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServiceInfoList", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet EndGetServiceInfoList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetServiceInfoListAsync() {
            this.GetServiceInfoListAsync(null);
        }
        
        public void GetServiceInfoListAsync(object userState) {
            if ((this.GetServiceInfoListOperationCompleted == null)) {
                this.GetServiceInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServiceInfoListCompleted);
            }
            // Uses the delegate cached just above. Completion is routed to
            // OnGetServiceInfoListCompleted and then to the GetServiceInfoListCompleted event.
            this.InvokeAsync("GetServiceInfoList", new object[0], this.GetServiceInfoListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to GetServiceInfoListCompleted when a handler is attached and
        /// otherwise does nothing.
        /// </summary>
        private void OnGetServiceInfoListCompleted(object arg) {
            if ((this.GetServiceInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServiceInfoListCompleted(this, new GetServiceInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation of the DataSet group besides GetGroupScoreAndNameData that takes an
        /// argument: one string key, sent as the sole child of the request element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/SouUserInquiry", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet SouUserInquiry(string key) {
            // The argument array follows parameter order; with a single key there is one entry.
            object[] results = this.Invoke("SouUserInquiry", new object[] {
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginSouUserInquiry(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SouUserInquiry", new object[] {
                        key}, callback, asyncState);
        }
        
        public System.Data.DataSet EndSouUserInquiry(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the inquiry with no user state, as the other short overloads do.
        /// </summary>
        public void SouUserInquiryAsync(string key) {
            this.SouUserInquiryAsync(key, null);
        }
        
        public void SouUserInquiryAsync(string key, object userState) {
            if ((this.SouUserInquiryOperationCompleted == null)) {
                this.SouUserInquiryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSouUserInquiryCompleted);
            }
            // The key is placed in the argument array at call time, so reassigning the caller's
            // variable afterwards does not change the request.
            this.InvokeAsync("SouUserInquiry", new object[] {
                        key}, this.SouUserInquiryOperationCompleted, userState);
        }
        
        private void OnSouUserInquiryCompleted(object arg) {
            if ((this.SouUserInquiryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SouUserInquiryCompleted(this, new SouUserInquiryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// No arguments and a DataSet reply, following the same pattern as the first two list
        /// operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetCollectInfoList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetCollectInfoList() {
            object[] results = this.Invoke("GetCollectInfoList", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCollectInfoList(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCollectInfoList", new object[0], callback, asyncState);
        }
        
        public System.Data.DataSet EndGetCollectInfoList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetCollectInfoListAsync() {
            this.GetCollectInfoListAsync(null);
        }
        
        public void GetCollectInfoListAsync(object userState) {
            if ((this.GetCollectInfoListOperationCompleted == null)) {
                this.GetCollectInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCollectInfoListCompleted);
            }
            // Asynchronous form. Any exception from the request surfaces only through the event's
            // Error, because InvokeAsync itself returns before the reply arrives.
            this.InvokeAsync("GetCollectInfoList", new object[0], this.GetCollectInfoListOperationCompleted, userState);
        }
        
        private void OnGetCollectInfoListCompleted(object arg) {
            if ((this.GetCollectInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCollectInfoListCompleted(this, new GetCollectInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the list operations, this one returns an EventResult deserialized from the reply
        /// instead of a DataSet. userID is a long, so it is written as a 64-bit integer element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/DeleteUserInfo", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult DeleteUserInfo(long userID) {
            object[] results = this.Invoke("DeleteUserInfo", new object[] {
                        userID});
            // The XML serializer builds a new EventResult and fills its properties from matching
            // child elements of the reply.
            return ((EventResult)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteUserInfo(long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteUserInfo", new object[] {
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginDeleteUserInfo; any server fault for the
        /// delete is rethrown here.
        /// </summary>
        public EventResult EndDeleteUserInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void DeleteUserInfoAsync(long userID) {
            this.DeleteUserInfoAsync(userID, null);
        }
        
        public void DeleteUserInfoAsync(long userID, object userState) {
            if ((this.DeleteUserInfoOperationCompleted == null)) {
                this.DeleteUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteUserInfoCompleted);
            }
            // userID is boxed into the argument array in the same single position used by the
            // blocking and Begin forms.
            this.InvokeAsync("DeleteUserInfo", new object[] {
                        userID}, this.DeleteUserInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the delete outcome to DeleteUserInfoCompleted only when a handler is subscribed.
        /// </summary>
        private void OnDeleteUserInfoCompleted(object arg) {
            if ((this.DeleteUserInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteUserInfoCompleted(this, new DeleteUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes no arguments but, like DeleteUserInfo, returns an EventResult rather than a
        /// DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetGroupScoreData", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult GetGroupScoreData() {
            object[] results = this.Invoke("GetGroupScoreData", new object[0]);
            return ((EventResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetGroupScoreData(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupScoreData", new object[0], callback, asyncState);
        }
        
        /// <summary>
        /// Same EventResult cast as the blocking form, applied to the finished asynchronous call.
        /// </summary>
        public EventResult EndGetGroupScoreData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void GetGroupScoreDataAsync() {
            this.GetGroupScoreDataAsync(null);
        }
        
        public void GetGroupScoreDataAsync(object userState) {
            if ((this.GetGroupScoreDataOperationCompleted == null)) {
                this.GetGroupScoreDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupScoreDataCompleted);
            }
            // Sends an empty argument array, exactly as the blocking form does.
            this.InvokeAsync("GetGroupScoreData", new object[0], this.GetGroupScoreDataOperationCompleted, userState);
        }
        
        private void OnGetGroupScoreDataCompleted(object arg) {
            if ((this.GetGroupScoreDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupScoreDataCompleted(this, new GetGroupScoreDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a string key like SouUserInquiry and returns a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetGroupScoreAndNameData", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetGroupScoreAndNameData(string key) {
            object[] results = this.Invoke("GetGroupScoreAndNameData", new object[] {
                        key});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetGroupScoreAndNameData(string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetGroupScoreAndNameData", new object[] {
                        key}, callback, asyncState);
        }
        
        /// <summary>
        /// Pair with BeginGetGroupScoreAndNameData; the reply is cast to DataSet just as in the
        /// blocking form.
        /// </summary>
        public System.Data.DataSet EndGetGroupScoreAndNameData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetGroupScoreAndNameDataAsync(string key) {
            this.GetGroupScoreAndNameDataAsync(key, null);
        }
        
        public void GetGroupScoreAndNameDataAsync(string key, object userState) {
            if ((this.GetGroupScoreAndNameDataOperationCompleted == null)) {
                this.GetGroupScoreAndNameDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetGroupScoreAndNameDataCompleted);
            }
            // The key is copied into the argument array and the cached delegate routes completion
            // to the group score and name event.
            this.InvokeAsync("GetGroupScoreAndNameData", new object[] {
                        key}, this.GetGroupScoreAndNameDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetGroupScoreAndNameDataCompleted with the raw results and status when a handler
        /// is present.
        /// </summary>
        private void OnGetGroupScoreAndNameDataCompleted(object arg) {
            if ((this.GetGroupScoreAndNameDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetGroupScoreAndNameDataCompleted(this, new GetGroupScoreAndNameDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three parameters. Their order in each argument array below must match this signature,
        /// because Invoke maps array entries to parameters by position. Swapping key and groupName
        /// would send each string under the other's element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateGroupScoreByGM", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult UpdateGroupScoreByGM(string key, string groupName, int score) {
            // Order here is key, groupName, score, matching the signature. score is boxed as an
            // int.
            object[] results = this.Invoke("UpdateGroupScoreByGM", new object[] {
                        key,
                        groupName,
                        score});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// The Begin form repeats the same three-value order ahead of callback and asyncState.
        /// </summary>
        public System.IAsyncResult BeginUpdateGroupScoreByGM(string key, string groupName, int score, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateGroupScoreByGM", new object[] {
                        key,
                        groupName,
                        score}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the EventResult for the update; faults from the server surface here as
        /// exceptions.
        /// </summary>
        public EventResult EndUpdateGroupScoreByGM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void UpdateGroupScoreByGMAsync(string key, string groupName, int score) {
            this.UpdateGroupScoreByGMAsync(key, groupName, score, null);
        }
        
        public void UpdateGroupScoreByGMAsync(string key, string groupName, int score, object userState) {
            if ((this.UpdateGroupScoreByGMOperationCompleted == null)) {
                this.UpdateGroupScoreByGMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateGroupScoreByGMCompleted);
            }
            // Same argument order again. userState is not part of the request and travels only to
            // the completion event.
            this.InvokeAsync("UpdateGroupScoreByGM", new object[] {
                        key,
                        groupName,
                        score}, this.UpdateGroupScoreByGMOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relays the update outcome, including any Error, to UpdateGroupScoreByGMCompleted when
        /// subscribed.
        /// </summary>
        private void OnUpdateGroupScoreByGMCompleted(object arg) {
            if ((this.UpdateGroupScoreByGMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateGroupScoreByGMCompleted(this, new UpdateGroupScoreByGMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one string, groupID, and gets an EventResult back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetMaxScoreGroupEventByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult GetMaxScoreGroupEventByUser(string groupID) {
            object[] results = this.Invoke("GetMaxScoreGroupEventByUser", new object[] {
                        groupID});
            return ((EventResult)(results[0]));
        }
        
        public System.IAsyncResult BeginGetMaxScoreGroupEventByUser(string groupID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMaxScoreGroupEventByUser", new object[] {
                        groupID}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the EventResult from the matching BeginGetMaxScoreGroupEventByUser call.
        /// </summary>
        public EventResult EndGetMaxScoreGroupEventByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void GetMaxScoreGroupEventByUserAsync(string groupID) {
            this.GetMaxScoreGroupEventByUserAsync(groupID, null);
        }
        
        public void GetMaxScoreGroupEventByUserAsync(string groupID, object userState) {
            if ((this.GetMaxScoreGroupEventByUserOperationCompleted == null)) {
                this.GetMaxScoreGroupEventByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMaxScoreGroupEventByUserCompleted);
            }
            // groupID is the only entry in the argument array. Completion goes through the
            // delegate cached just above.
            this.InvokeAsync("GetMaxScoreGroupEventByUser", new object[] {
                        groupID}, this.GetMaxScoreGroupEventByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// As with the other relays, this runs on the context captured by InvokeAsync, and it
        /// raises the event only when one is attached.
        /// </summary>
        private void OnGetMaxScoreGroupEventByUserCompleted(object arg) {
            if ((this.GetMaxScoreGroupEventByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMaxScoreGroupEventByUserCompleted(this, new GetMaxScoreGroupEventByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
