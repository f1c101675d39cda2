#pragma warning disable 1591

namespace UserService {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    using System.Data;
    
    
    public partial class DornelinSOUUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts the deck-set-list request and returns at once. The result is raised later through
        /// GetUserDeckSetListByDeckCompleted. userState comes back unchanged as the event's
        /// UserState, so a caller with several requests in flight can tell which one finished. It
        /// is also the key that the base class's CancelAsync uses to find the request.
        /// </summary>
        public void GetUserDeckSetListByDeckAsync(string userKey, long userID, long userDeckID, object userState) {
            // The completion delegate is built on the first call and cached in the field, so later
            // calls reuse the same delegate and do not allocate a new one each time.
            if ((this.GetUserDeckSetListByDeckOperationCompleted == null)) {
                this.GetUserDeckSetListByDeckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserDeckSetListByDeckCompleted);
            }
            // InvokeAsync captures the caller's synchronization context when the request starts
            // and posts the cached callback through it when the request ends. In a UI application
            // the handler therefore runs on the thread that started the call. With no context, it
            // runs on a pool thread.
            this.InvokeAsync("GetUserDeckSetListByDeck", new object[] {
                        userKey,
                        userID,
                        userDeckID}, this.GetUserDeckSetListByDeckOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished GetUserDeckSetListByDeck request, on the context captured when
        /// the request began. It receives the outcome boxed as object because SendOrPostCallback
        /// takes a single object parameter.
        /// </summary>
        private void OnGetUserDeckSetListByDeckCompleted(object arg) {
            // If nothing is subscribed, the completion is dropped, and any Error or cancellation
            // goes unseen. A caller that needs the outcome must attach a handler before starting
            // the request.
            if ((this.GetUserDeckSetListByDeckCompleted != null)) {
                // The base class posts an InvokeCompletedEventArgs to this callback, which is why
                // the downcast from object is made without a type check.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled pass through unchanged next to Results. Handlers should
                // check them first, because a failed or cancelled request does not produce a
                // normal result.
                this.GetUserDeckSetListByDeckCompleted(this, new GetUserDeckSetListByDeckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The first attribute argument is sent as the SOAPAction header. Wrapped places the four
        /// parameters inside one element named after the operation, and Literal serializes them by
        /// schema without SOAP encoding. The return attribute makes the proxy expect the result
        /// element to be named EventResult instead of the default PushUserShardResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/PushUserShard", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult PushUserShard(string userKey, long userID, int shardID, int shardCount) {
            // Invoke finds the operation by this string among the class's SOAP-attributed methods,
            // so the string must stay equal to the C# method name. The array is read in the order
            // of the declared parameters, so its order must match the signature. The call blocks
            // until the response arrives. A server fault is thrown as SoapException and a
            // transport failure as WebException, so nothing is returned on failure.
            object[] results = this.Invoke("PushUserShard", new object[] {
                        userKey,
                        userID,
                        shardID,
                        shardCount});
            // With no out or ref parameters, the result array holds only the deserialized return
            // value at index 0, and it is cast to the declared return type.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Sends the same PushUserShard request without blocking. callback runs when the request
        /// completes, and asyncState is exposed as the IAsyncResult's AsyncState. The returned
        /// IAsyncResult must later be passed to EndPushUserShard.
        /// </summary>
        public System.IAsyncResult BeginPushUserShard(string userKey, long userID, int shardID, int shardCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PushUserShard", new object[] {
                        userKey,
                        userID,
                        shardID,
                        shardCount}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke blocks if the request is still running and rethrows any failure from it here.
        /// Exceptions therefore surface at the End call, not the Begin call, and each IAsyncResult
        /// should be ended once.
        /// </summary>
        public EventResult EndPushUserShard(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Requests started this way carry no
        /// caller token to tell them apart in the completion handler or to cancel them by key.
        /// </summary>
        public void PushUserShardAsync(string userKey, long userID, int shardID, int shardCount) {
            this.PushUserShardAsync(userKey, userID, shardID, shardCount, null);
        }
        
        /// <summary>
        /// Event-based form of PushUserShard. Its outcome is delivered through
        /// PushUserShardCompleted, not through a return value.
        /// </summary>
        public void PushUserShardAsync(string userKey, long userID, int shardID, int shardCount, object userState) {
            // The null check means only the first asynchronous PushUserShard call on this instance
            // creates the callback delegate.
            if ((this.PushUserShardOperationCompleted == null)) {
                this.PushUserShardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPushUserShardCompleted);
            }
            this.InvokeAsync("PushUserShard", new object[] {
                        userKey,
                        userID,
                        shardID,
                        shardCount}, this.PushUserShardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the generic completion data in PushUserShardCompletedEventArgs. Raising happens
        /// only when a handler is attached.
        /// </summary>
        private void OnPushUserShardCompleted(object arg) {
            if ((this.PushUserShardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PushUserShardCompleted(this, new PushUserShardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as PushUserShard, with the same four parameter types in the same order. The
        /// return attribute likewise makes the proxy expect the response element to be named
        /// EventResult, not PullUserShardResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/PullUserShard", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult PullUserShard(string userKey, long userID, int shardID, int shardCount) {
            // The proxy does not check shardID or shardCount. Any int, including zero or a
            // negative value, is serialized and left for the server to accept or reject.
            object[] results = this.Invoke("PullUserShard", new object[] {
                        userKey,
                        userID,
                        shardID,
                        shardCount});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking counterpart of PullUserShard. It pairs only with EndPullUserShard, because
        /// the IAsyncResult is tied to this operation's request.
        /// </summary>
        public System.IAsyncResult BeginPullUserShard(string userKey, long userID, int shardID, int shardCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PullUserShard", new object[] {
                        userKey,
                        userID,
                        shardID,
                        shardCount}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginPullUserShard call, waiting if necessary, and casts index 0 of the
        /// response to EventResult.
        /// </summary>
        public EventResult EndPullUserShard(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void PullUserShardAsync(string userKey, long userID, int shardID, int shardCount) {
            this.PullUserShardAsync(userKey, userID, shardID, shardCount, null);
        }
        
        /// <summary>
        /// The four arguments are packed in the same order as the synchronous call, so the server
        /// sees an identical request whichever form is used.
        /// </summary>
        public void PullUserShardAsync(string userKey, long userID, int shardID, int shardCount, object userState) {
            if ((this.PullUserShardOperationCompleted == null)) {
                this.PullUserShardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPullUserShardCompleted);
            }
            this.InvokeAsync("PullUserShard", new object[] {
                        userKey,
                        userID,
                        shardID,
                        shardCount}, this.PullUserShardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the PullUserShard outcome to subscribers of PullUserShardCompleted.
        /// </summary>
        private void OnPullUserShardCompleted(object arg) {
            if ((this.PullUserShardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PullUserShardCompleted(this, new PullUserShardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation returns a DataSet and has no return-element override, so the proxy
        /// expects the result inside an element named GetUserShardListByUserResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserShardListByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetUserShardListByUser(string userKey, long userID) {
            // Only the key and user ID are sent. The tables and columns of the returned DataSet
            // are set by the server, and nothing here reads or checks them.
            object[] results = this.Invoke("GetUserShardListByUser", new object[] {
                        userKey,
                        userID});
            // The cast to DataSet holds because the serializer was set up from this method's
            // declared return type.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the shard-list request without blocking. EndGetUserShardListByUser must be called
        /// with the returned IAsyncResult to get the DataSet or see any failure.
        /// </summary>
        public System.IAsyncResult BeginGetUserShardListByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserShardListByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetUserShardListByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetUserShardListByUserAsync(string userKey, long userID) {
            // Delegates to the userState overload with null.
            this.GetUserShardListByUserAsync(userKey, userID, null);
        }
        
        public void GetUserShardListByUserAsync(string userKey, long userID, object userState) {
            // Lazily creates and caches the completion delegate for this operation. Each operation
            // keeps its own field, so completions of different operations never share a delegate.
            if ((this.GetUserShardListByUserOperationCompleted == null)) {
                this.GetUserShardListByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserShardListByUserCompleted);
            }
            this.InvokeAsync("GetUserShardListByUser", new object[] {
                        userKey,
                        userID}, this.GetUserShardListByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion for GetUserShardListByUser into its typed event arguments, which
        /// carry the DataSet result.
        /// </summary>
        private void OnGetUserShardListByUserCompleted(object arg) {
            if ((this.GetUserShardListByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserShardListByUserCompleted(this, new GetUserShardListByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same two arguments as GetUserShardListByUser but targets a separate SOAP
        /// action and returns its own DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserShardCheckCollectByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetUserShardCheckCollectByUser(string userKey, long userID) {
            // Blocking call. The calling thread waits for the full round trip, so on a UI thread
            // the Async form below avoids freezing the interface.
            object[] results = this.Invoke("GetUserShardCheckCollectByUser", new object[] {
                        userKey,
                        userID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserShardCheckCollectByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserShardCheckCollectByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes a BeginGetUserShardCheckCollectByUser call. Any fault from the server is
        /// rethrown here.
        /// </summary>
        public System.Data.DataSet EndGetUserShardCheckCollectByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetUserShardCheckCollectByUserAsync(string userKey, long userID) {
            this.GetUserShardCheckCollectByUserAsync(userKey, userID, null);
        }
        
        public void GetUserShardCheckCollectByUserAsync(string userKey, long userID, object userState) {
            // The cache check keeps a single delegate per instance for this operation however many
            // requests are started.
            if ((this.GetUserShardCheckCollectByUserOperationCompleted == null)) {
                this.GetUserShardCheckCollectByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserShardCheckCollectByUserCompleted);
            }
            this.InvokeAsync("GetUserShardCheckCollectByUser", new object[] {
                        userKey,
                        userID}, this.GetUserShardCheckCollectByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetUserShardCheckCollectByUserCompleted only if someone is listening.
        /// </summary>
        private void OnGetUserShardCheckCollectByUserCompleted(object arg) {
            if ((this.GetUserShardCheckCollectByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserShardCheckCollectByUserCompleted(this, new GetUserShardCheckCollectByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument DataSet operation with the same binding settings as the other shard queries
        /// in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserShardVsCollectByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetUserShardVsCollectByUser(string userKey, long userID) {
            // The operation name string and the argument order must both match this method's
            // signature for Invoke to serialize the request correctly.
            object[] results = this.Invoke("GetUserShardVsCollectByUser", new object[] {
                        userKey,
                        userID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserShardVsCollectByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserShardVsCollectByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the DataSet at index 0 of the completed call's results.
        /// </summary>
        public System.Data.DataSet EndGetUserShardVsCollectByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetUserShardVsCollectByUserAsync(string userKey, long userID) {
            this.GetUserShardVsCollectByUserAsync(userKey, userID, null);
        }
        
        public void GetUserShardVsCollectByUserAsync(string userKey, long userID, object userState) {
            // First use creates the SendOrPostCallback for this operation. Later uses go straight
            // to InvokeAsync.
            if ((this.GetUserShardVsCollectByUserOperationCompleted == null)) {
                this.GetUserShardVsCollectByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserShardVsCollectByUserCompleted);
            }
            this.InvokeAsync("GetUserShardVsCollectByUser", new object[] {
                        userKey,
                        userID}, this.GetUserShardVsCollectByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the GetUserShardVsCollectByUser outcome through its completion event.
        /// </summary>
        private void OnGetUserShardVsCollectByUserCompleted(object arg) {
            if ((this.GetUserShardVsCollectByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserShardVsCollectByUserCompleted(this, new GetUserShardVsCollectByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns EventResult but, unlike PushUserShard, sets no return-element name, so the proxy
        /// expects a CheckUserCollectByCollectResult element in the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserCollectByCollect", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult CheckUserCollectByCollect(string userKey, long userID, int collectID) {
            // collectID is the third element of the array, matching its position in the signature.
            object[] results = this.Invoke("CheckUserCollectByCollect", new object[] {
                        userKey,
                        userID,
                        collectID});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form. The matching EndCheckUserCollectByCollect call is where the
        /// EventResult or any exception appears.
        /// </summary>
        public System.IAsyncResult BeginCheckUserCollectByCollect(string userKey, long userID, int collectID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserCollectByCollect", new object[] {
                        userKey,
                        userID,
                        collectID}, callback, asyncState);
        }
        
        public EventResult EndCheckUserCollectByCollect(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void CheckUserCollectByCollectAsync(string userKey, long userID, int collectID) {
            // Null-state overload of the asynchronous CheckUserCollectByCollect.
            this.CheckUserCollectByCollectAsync(userKey, userID, collectID, null);
        }
        
        public void CheckUserCollectByCollectAsync(string userKey, long userID, int collectID, object userState) {
            if ((this.CheckUserCollectByCollectOperationCompleted == null)) {
                this.CheckUserCollectByCollectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserCollectByCollectCompleted);
            }
            this.InvokeAsync("CheckUserCollectByCollect", new object[] {
                        userKey,
                        userID,
                        collectID}, this.CheckUserCollectByCollectOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion into CheckUserCollectByCollectCompletedEventArgs for handlers.
        /// </summary>
        private void OnCheckUserCollectByCollectCompleted(object arg) {
            if ((this.CheckUserCollectByCollectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserCollectByCollectCompleted(this, new CheckUserCollectByCollectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same three arguments as CheckUserCollectByCollect but returns a DataSet rather
        /// than an EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetCollectSetList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetCollectSetList(string userKey, long userID, int collectID) {
            // Sends the key, user ID and collection ID, and blocks until the DataSet response or
            // an exception arrives.
            object[] results = this.Invoke("GetCollectSetList", new object[] {
                        userKey,
                        userID,
                        collectID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCollectSetList(string userKey, long userID, int collectID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCollectSetList", new object[] {
                        userKey,
                        userID,
                        collectID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginGetCollectSetList call and casts the first result to DataSet.
        /// </summary>
        public System.Data.DataSet EndGetCollectSetList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetCollectSetListAsync(string userKey, long userID, int collectID) {
            this.GetCollectSetListAsync(userKey, userID, collectID, null);
        }
        
        public void GetCollectSetListAsync(string userKey, long userID, int collectID, object userState) {
            // Caches the delegate that routes completions to OnGetCollectSetListCompleted.
            if ((this.GetCollectSetListOperationCompleted == null)) {
                this.GetCollectSetListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCollectSetListCompleted);
            }
            this.InvokeAsync("GetCollectSetList", new object[] {
                        userKey,
                        userID,
                        collectID}, this.GetCollectSetListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCollectSetListCompleted with the outcome of the request.
        /// </summary>
        private void OnGetCollectSetListCompleted(object arg) {
            if ((this.GetCollectSetListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCollectSetListCompleted(this, new GetCollectSetListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one gift-box identifier as a long. The return attribute sets the expected response
        /// element to EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/TransUserGiftToInven", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult TransUserGiftToInven(string userKey, long userID, long userGiftBoxID) {
            // Works on one gift-box entry, while TransUserGiftToInvenAll below sends no entry ID
            // at all, only the user.
            object[] results = this.Invoke("TransUserGiftToInven", new object[] {
                        userKey,
                        userID,
                        userGiftBoxID});
            return ((EventResult)(results[0]));
        }
        
        public System.IAsyncResult BeginTransUserGiftToInven(string userKey, long userID, long userGiftBoxID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TransUserGiftToInven", new object[] {
                        userKey,
                        userID,
                        userGiftBoxID}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends a BeginTransUserGiftToInven request. Failures from the server are thrown from this
        /// call.
        /// </summary>
        public EventResult EndTransUserGiftToInven(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void TransUserGiftToInvenAsync(string userKey, long userID, long userGiftBoxID) {
            this.TransUserGiftToInvenAsync(userKey, userID, userGiftBoxID, null);
        }
        
        public void TransUserGiftToInvenAsync(string userKey, long userID, long userGiftBoxID, object userState) {
            // The delegate for this operation is created only on its first asynchronous use.
            if ((this.TransUserGiftToInvenOperationCompleted == null)) {
                this.TransUserGiftToInvenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransUserGiftToInvenCompleted);
            }
            this.InvokeAsync("TransUserGiftToInven", new object[] {
                        userKey,
                        userID,
                        userGiftBoxID}, this.TransUserGiftToInvenOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the TransUserGiftToInven result to the completion event's subscribers.
        /// </summary>
        private void OnTransUserGiftToInvenCompleted(object arg) {
            if ((this.TransUserGiftToInvenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransUserGiftToInvenCompleted(this, new TransUserGiftToInvenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument form without a gift-box ID, and it expects the same EventResult response
        /// element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/TransUserGiftToInvenAll", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult TransUserGiftToInvenAll(string userKey, long userID) {
            // Blocks for the full round trip, however many entries the server handles for the
            // request.
            object[] results = this.Invoke("TransUserGiftToInvenAll", new object[] {
                        userKey,
                        userID});
            return ((EventResult)(results[0]));
        }
        
        public System.IAsyncResult BeginTransUserGiftToInvenAll(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TransUserGiftToInvenAll", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes BeginTransUserGiftToInvenAll and returns the EventResult at index 0.
        /// </summary>
        public EventResult EndTransUserGiftToInvenAll(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void TransUserGiftToInvenAllAsync(string userKey, long userID) {
            this.TransUserGiftToInvenAllAsync(userKey, userID, null);
        }
        
        public void TransUserGiftToInvenAllAsync(string userKey, long userID, object userState) {
            // Lazily caches the completion delegate for TransUserGiftToInvenAll.
            if ((this.TransUserGiftToInvenAllOperationCompleted == null)) {
                this.TransUserGiftToInvenAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTransUserGiftToInvenAllCompleted);
            }
            this.InvokeAsync("TransUserGiftToInvenAll", new object[] {
                        userKey,
                        userID}, this.TransUserGiftToInvenAllOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TransUserGiftToInvenAllCompleted only when handlers are attached.
        /// </summary>
        private void OnTransUserGiftToInvenAllCompleted(object arg) {
            if ((this.TransUserGiftToInvenAllCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TransUserGiftToInvenAllCompleted(this, new TransUserGiftToInvenAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// DataSet query with no return-element override. The response element is expected under
        /// the operation's default result name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserGiftBoxListByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetUserGiftBoxListByUser(string userKey, long userID) {
            // Sends only the key and user ID and returns whatever DataSet the server sends back,
            // unchanged.
            object[] results = this.Invoke("GetUserGiftBoxListByUser", new object[] {
                        userKey,
                        userID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserGiftBoxListByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserGiftBoxListByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the asynchronous gift-box list request and returns its DataSet.
        /// </summary>
        public System.Data.DataSet EndGetUserGiftBoxListByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetUserGiftBoxListByUserAsync(string userKey, long userID) {
            this.GetUserGiftBoxListByUserAsync(userKey, userID, null);
        }
        
        public void GetUserGiftBoxListByUserAsync(string userKey, long userID, object userState) {
            // First asynchronous call creates the callback. Later calls reuse it.
            if ((this.GetUserGiftBoxListByUserOperationCompleted == null)) {
                this.GetUserGiftBoxListByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserGiftBoxListByUserCompleted);
            }
            this.InvokeAsync("GetUserGiftBoxListByUser", new object[] {
                        userKey,
                        userID}, this.GetUserGiftBoxListByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the gift-box list outcome to GetUserGiftBoxListByUserCompleted handlers.
        /// </summary>
        private void OnGetUserGiftBoxListByUserCompleted(object arg) {
            if ((this.GetUserGiftBoxListByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserGiftBoxListByUserCompleted(this, new GetUserGiftBoxListByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four parameters, with an int and a string after the user ID. The return attribute names
        /// the expected response element EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/RecordUserPush", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult RecordUserPush(string userKey, long userID, int platformType, string registerID) {
            // The proxy sends platformType and registerID as given, without checking the range or
            // the string content.
            object[] results = this.Invoke("RecordUserPush", new object[] {
                        userKey,
                        userID,
                        platformType,
                        registerID});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form. The IAsyncResult must be ended with EndRecordUserPush to see the
        /// result or any error.
        /// </summary>
        public System.IAsyncResult BeginRecordUserPush(string userKey, long userID, int platformType, string registerID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecordUserPush", new object[] {
                        userKey,
                        userID,
                        platformType,
                        registerID}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the RecordUserPush request finishes and rethrows any failure from it.
        /// </summary>
        public EventResult EndRecordUserPush(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void RecordUserPushAsync(string userKey, long userID, int platformType, string registerID) {
            this.RecordUserPushAsync(userKey, userID, platformType, registerID, null);
        }
        
        public void RecordUserPushAsync(string userKey, long userID, int platformType, string registerID, object userState) {
            // Caches the delegate that routes completions to OnRecordUserPushCompleted.
            if ((this.RecordUserPushOperationCompleted == null)) {
                this.RecordUserPushOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecordUserPushCompleted);
            }
            this.InvokeAsync("RecordUserPush", new object[] {
                        userKey,
                        userID,
                        platformType,
                        registerID}, this.RecordUserPushOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RecordUserPushCompleted with the wrapped outcome.
        /// </summary>
        private void OnRecordUserPushCompleted(object arg) {
            if ((this.RecordUserPushCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecordUserPushCompleted(this, new RecordUserPushCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet from a two-argument call, with no return-element override.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserQuestDaily", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet InsertUserQuestDaily(string userKey, long userID) {
            // The call itself only sends the key and user ID. The DataSet returned is the server's
            // reply and is passed on without inspection.
            object[] results = this.Invoke("InsertUserQuestDaily", new object[] {
                        userKey,
                        userID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertUserQuestDaily(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertUserQuestDaily", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a BeginInsertUserQuestDaily request and returns the DataSet.
        /// </summary>
        public System.Data.DataSet EndInsertUserQuestDaily(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void InsertUserQuestDailyAsync(string userKey, long userID) {
            this.InsertUserQuestDailyAsync(userKey, userID, null);
        }
        
        public void InsertUserQuestDailyAsync(string userKey, long userID, object userState) {
            // Lazily builds the completion delegate for InsertUserQuestDaily.
            if ((this.InsertUserQuestDailyOperationCompleted == null)) {
                this.InsertUserQuestDailyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserQuestDailyCompleted);
            }
            this.InvokeAsync("InsertUserQuestDaily", new object[] {
                        userKey,
                        userID}, this.InsertUserQuestDailyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the InsertUserQuestDaily outcome to its completion event.
        /// </summary>
        private void OnInsertUserQuestDailyCompleted(object arg) {
            if ((this.InsertUserQuestDailyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertUserQuestDailyCompleted(this, new InsertUserQuestDailyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns EventResult without a return-element attribute, so the proxy expects a
        /// DoUserQuestDailyRewardResult element. The third argument, targetID, is a long.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/DoUserQuestDailyReward", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult DoUserQuestDailyReward(string userKey, long userID, long targetID) {
            // Sends targetID after the key and user ID, in signature order. The proxy does not
            // check it.
            object[] results = this.Invoke("DoUserQuestDailyReward", new object[] {
                        userKey,
                        userID,
                        targetID});
            return ((EventResult)(results[0]));
        }
        
        public System.IAsyncResult BeginDoUserQuestDailyReward(string userKey, long userID, long targetID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DoUserQuestDailyReward", new object[] {
                        userKey,
                        userID,
                        targetID}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the reward request. The EventResult or the server's error surfaces here.
        /// </summary>
        public EventResult EndDoUserQuestDailyReward(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        public void DoUserQuestDailyRewardAsync(string userKey, long userID, long targetID) {
            this.DoUserQuestDailyRewardAsync(userKey, userID, targetID, null);
        }
        
        public void DoUserQuestDailyRewardAsync(string userKey, long userID, long targetID, object userState) {
            // Creates the completion delegate for DoUserQuestDailyReward on first use only.
            if ((this.DoUserQuestDailyRewardOperationCompleted == null)) {
                this.DoUserQuestDailyRewardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoUserQuestDailyRewardCompleted);
            }
            this.InvokeAsync("DoUserQuestDailyReward", new object[] {
                        userKey,
                        userID,
                        targetID}, this.DoUserQuestDailyRewardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DoUserQuestDailyRewardCompleted when handlers are attached.
        /// </summary>
        private void OnDoUserQuestDailyRewardCompleted(object arg) {
            if ((this.DoUserQuestDailyRewardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoUserQuestDailyRewardCompleted(this, new DoUserQuestDailyRewardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two-argument DataSet operation with the same document/literal wrapped binding as the
        /// rest of the class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserAchievementListByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet CheckUserAchievementListByUser(string userKey, long userID) {
            // Blocks until the server returns the DataSet for the user, or throws on a fault or
            // transport error.
            object[] results = this.Invoke("CheckUserAchievementListByUser", new object[] {
                        userKey,
                        userID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Starts the achievement check without blocking. The callback runs when the request ends,
        /// and the IAsyncResult returned identifies this request for completing it with EndInvoke.
        /// </summary>
        public System.IAsyncResult BeginCheckUserAchievementListByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserAchievementListByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
    }
}

#pragma warning restore 1591
