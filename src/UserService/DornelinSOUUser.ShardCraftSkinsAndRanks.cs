/*
 * Client-side SOAP proxy methods that send shard, skin, shop, booster pack, offer and rank
 * requests to a remote web service and hand back its reply as an EventResult or a DataSet. Most
 * operations come in three calling styles: a blocking call through Invoke, a Begin/End pair built
 * on BeginInvoke and EndInvoke, and an event-based Async form that goes through InvokeAsync and
 * reports back through a private On...Completed handler. In every style the arguments are packed
 * into an object array in the same order as the method's parameters. In the blocking and Begin/End
 * styles, the first element of the reply array is cast to the declared return type. Each Async
 * operation keeps one SendOrPostCallback on the instance, created on first use and reused by later
 * calls of that operation.
 */
namespace UserService {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    public partial class DornelinSOUUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts GetShopItemByUser without blocking and returns the IAsyncResult that must later
        /// be passed to EndGetShopItemByUser. The string names the operation the base class looks
        /// up, so it has to match the attributed method exactly.
        /// </summary>
        public System.IAsyncResult BeginGetShopItemByUser(string userKey, long userID, int shopId, int itemId, int itemType, int itemCount, System.AsyncCallback callback, object asyncState) {
            // The six values go into the request in array order, so reordering the array would
            // silently send, for example, shopId in place of itemId.
            return this.BeginInvoke("GetShopItemByUser", new object[] {
                        userKey,
                        userID,
                        shopId,
                        itemId,
                        itemType,
                        itemCount}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginGetShopItemByUser finishes. Any SOAP fault or
        /// transport error from that call is raised here rather than in the Begin method.
        /// </summary>
        public EventResult EndGetShopItemByUser(System.IAsyncResult asyncResult) {
            // Index 0 of the returned array holds the operation's return value; out or ref
            // parameters, if the operation had any, would follow it.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState, so the completion event arrives with
        /// UserState set to null.
        /// </summary>
        public void GetShopItemByUserAsync(string userKey, long userID, int shopId, int itemId, int itemType, int itemCount) {
            this.GetShopItemByUserAsync(userKey, userID, shopId, itemId, itemType, itemCount, null);
        }
        
        /// <summary>
        /// A non-null userState identifies this call to the base class, for example for
        /// CancelAsync, so pending calls should not share one.
        /// </summary>
        public void GetShopItemByUserAsync(string userKey, long userID, int shopId, int itemId, int itemType, int itemCount, object userState) {
            // The callback is built once and cached, so repeated Async calls reuse the same
            // delegate instead of allocating a new one each time.
            if ((this.GetShopItemByUserOperationCompleted == null)) {
                this.GetShopItemByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShopItemByUserCompleted);
            }
            // InvokeAsync returns at once; when the reply or an error arrives, the cached callback
            // runs on the context captured at this call, usually the UI thread.
            this.InvokeAsync("GetShopItemByUser", new object[] {
                        userKey,
                        userID,
                        shopId,
                        itemId,
                        itemType,
                        itemCount}, this.GetShopItemByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's completion data and turns it into the operation-specific event
        /// arguments.
        /// </summary>
        private void OnGetShopItemByUserCompleted(object arg) {
            // When no handler is subscribed, the reply is dropped without any error.
            if ((this.GetShopItemByUserCompleted != null)) {
                // The base class passes its completion data as an object, so it is cast back here
                // before its parts are read.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are forwarded unchanged, so a failed
                // call shows up in Error instead of being thrown.
                this.GetShopItemByUserCompleted(this, new GetShopItemByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Marks a document/literal SOAP operation with wrapped parameters: the arguments are
        /// serialized as child elements of one request element, named after the operation, in the
        /// given namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateDisamantleShard", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult UpdateDisamantleShard(string userKey, long userID, int shardId) {
            // Blocks the calling thread until the server replies; a SOAP fault comes back as a
            // SoapException and a network failure as a WebException.
            object[] results = this.Invoke("UpdateDisamantleShard", new object[] {
                        userKey,
                        userID,
                        shardId});
            // The response's single return value is cast to EventResult; a reply of another type
            // would raise InvalidCastException here.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Same three arguments as UpdateDisamantleShard, in the same order; the call proceeds in
        /// the background until EndUpdateDisamantleShard is called.
        /// </summary>
        public System.IAsyncResult BeginUpdateDisamantleShard(string userKey, long userID, int shardId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateDisamantleShard", new object[] {
                        userKey,
                        userID,
                        shardId}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginUpdateDisamantleShard; it waits for
        /// completion if the call is still running.
        /// </summary>
        public EventResult EndUpdateDisamantleShard(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload below with a null userState.
        /// </summary>
        public void UpdateDisamantleShardAsync(string userKey, long userID, int shardId) {
            this.UpdateDisamantleShardAsync(userKey, userID, shardId, null);
        }
        
        /// <summary>
        /// Creates the completion callback on first use, then starts the request without waiting
        /// for it.
        /// </summary>
        public void UpdateDisamantleShardAsync(string userKey, long userID, int shardId, object userState) {
            if ((this.UpdateDisamantleShardOperationCompleted == null)) {
                this.UpdateDisamantleShardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDisamantleShardCompleted);
            }
            this.InvokeAsync("UpdateDisamantleShard", new object[] {
                        userKey,
                        userID,
                        shardId}, this.UpdateDisamantleShardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateDisamantleShardCompleted only if a handler is attached, passing the raw
        /// results array for the event arguments to unpack.
        /// </summary>
        private void OnUpdateDisamantleShardCompleted(object arg) {
            if ((this.UpdateDisamantleShardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateDisamantleShardCompleted(this, new UpdateDisamantleShardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only userKey and userID are sent; no shard is named for this operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetDismantleShardOfPowderCount", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult GetDismantleShardOfPowderCount(string userKey, long userID) {
            // The array has two elements, userKey then userID, matching the parameter order of
            // this method.
            object[] results = this.Invoke("GetDismantleShardOfPowderCount", new object[] {
                        userKey,
                        userID});
            // As with the other EventResult operations, index 0 holds the return value.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Begin form of GetDismantleShardOfPowderCount; pair it with
        /// EndGetDismantleShardOfPowderCount on the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetDismantleShardOfPowderCount(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDismantleShardOfPowderCount", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Errors raised by the remote call surface when this method is called, not in the Begin
        /// method.
        /// </summary>
        public EventResult EndGetDismantleShardOfPowderCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Null userState means the completion event cannot tell this call apart from others
        /// started the same way.
        /// </summary>
        public void GetDismantleShardOfPowderCountAsync(string userKey, long userID) {
            this.GetDismantleShardOfPowderCountAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// The first call stores the callback; every later call of this operation reuses it.
        /// </summary>
        public void GetDismantleShardOfPowderCountAsync(string userKey, long userID, object userState) {
            if ((this.GetDismantleShardOfPowderCountOperationCompleted == null)) {
                this.GetDismantleShardOfPowderCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDismantleShardOfPowderCountCompleted);
            }
            // The operation name string must match the attributed blocking method, since the base
            // class uses it to find the serialization details.
            this.InvokeAsync("GetDismantleShardOfPowderCount", new object[] {
                        userKey,
                        userID}, this.GetDismantleShardOfPowderCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts InvokeCompletedEventArgs into GetDismantleShardOfPowderCountCompletedEventArgs
        /// and raises the event on the captured context.
        /// </summary>
        private void OnGetDismantleShardOfPowderCountCompleted(object arg) {
            if ((this.GetDismantleShardOfPowderCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDismantleShardOfPowderCountCompleted(this, new GetDismantleShardOfPowderCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Shares its parameters with GetDismantleShardOfPowderCount but is a separate SOAP action,
        /// so the two cannot be swapped by changing the array alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetAllDismantleShardOfPowder", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult GetAllDismantleShardOfPowder(string userKey, long userID) {
            // Blocking call: the thread waits for the full round trip before EventResult is
            // returned.
            object[] results = this.Invoke("GetAllDismantleShardOfPowder", new object[] {
                        userKey,
                        userID});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Starts GetAllDismantleShardOfPowder in the background; the callback, if given, runs when
        /// the reply has arrived.
        /// </summary>
        public System.IAsyncResult BeginGetAllDismantleShardOfPowder(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllDismantleShardOfPowder", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Begin call and casts the first result element to EventResult.
        /// </summary>
        public EventResult EndGetAllDismantleShardOfPowder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the userState overload with null.
        /// </summary>
        public void GetAllDismantleShardOfPowderAsync(string userKey, long userID) {
            this.GetAllDismantleShardOfPowderAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Uses the shared cached callback for this operation and returns before the server
        /// replies.
        /// </summary>
        public void GetAllDismantleShardOfPowderAsync(string userKey, long userID, object userState) {
            if ((this.GetAllDismantleShardOfPowderOperationCompleted == null)) {
                this.GetAllDismantleShardOfPowderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllDismantleShardOfPowderCompleted);
            }
            this.InvokeAsync("GetAllDismantleShardOfPowder", new object[] {
                        userKey,
                        userID}, this.GetAllDismantleShardOfPowderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber to GetAllDismantleShardOfPowderCompleted, the completion data is
        /// discarded.
        /// </summary>
        private void OnGetAllDismantleShardOfPowderCompleted(object arg) {
            if ((this.GetAllDismantleShardOfPowderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllDismantleShardOfPowderCompleted(this, new GetAllDismantleShardOfPowderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAP action for UpdateMakingShard; the method name, the action and the string passed to
        /// Invoke must all agree.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateMakingShard", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult UpdateMakingShard(string userKey, long userID, int shardId) {
            // userKey, userID and shardId are sent in that order; a long userID is serialized as
            // an XML long value.
            object[] results = this.Invoke("UpdateMakingShard", new object[] {
                        userKey,
                        userID,
                        shardId});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Begin form with the same argument order as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginUpdateMakingShard(string userKey, long userID, int shardId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateMakingShard", new object[] {
                        userKey,
                        userID,
                        shardId}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and returns the EventResult of the matching BeginUpdateMakingShard call.
        /// </summary>
        public EventResult EndUpdateMakingShard(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void UpdateMakingShardAsync(string userKey, long userID, int shardId) {
            this.UpdateMakingShardAsync(userKey, userID, shardId, null);
        }
        
        /// <summary>
        /// Lazily creates the callback, then queues the request through InvokeAsync.
        /// </summary>
        public void UpdateMakingShardAsync(string userKey, long userID, int shardId, object userState) {
            if ((this.UpdateMakingShardOperationCompleted == null)) {
                this.UpdateMakingShardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMakingShardCompleted);
            }
            this.InvokeAsync("UpdateMakingShard", new object[] {
                        userKey,
                        userID,
                        shardId}, this.UpdateMakingShardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the results, error, cancel flag and user state to UpdateMakingShardCompleted
        /// subscribers.
        /// </summary>
        private void OnUpdateMakingShardCompleted(object arg) {
            if ((this.UpdateMakingShardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateMakingShardCompleted(this, new UpdateMakingShardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped document/literal operation taking a user key, a user ID and a shard ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserPossibleFunctionShard", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult CheckUserPossibleFunctionShard(string userKey, long userID, int shardId) {
            // The three arguments are sent in parameter order; the reply's first element becomes
            // the EventResult.
            object[] results = this.Invoke("CheckUserPossibleFunctionShard", new object[] {
                        userKey,
                        userID,
                        shardId});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Background form of CheckUserPossibleFunctionShard; nothing is returned until
        /// EndCheckUserPossibleFunctionShard is called.
        /// </summary>
        public System.IAsyncResult BeginCheckUserPossibleFunctionShard(string userKey, long userID, int shardId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserPossibleFunctionShard", new object[] {
                        userKey,
                        userID,
                        shardId}, callback, asyncState);
        }
        
        /// <summary>
        /// Raises any fault from the server call, then returns its EventResult.
        /// </summary>
        public EventResult EndCheckUserPossibleFunctionShard(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState to the full overload.
        /// </summary>
        public void CheckUserPossibleFunctionShardAsync(string userKey, long userID, int shardId) {
            this.CheckUserPossibleFunctionShardAsync(userKey, userID, shardId, null);
        }
        
        /// <summary>
        /// The callback is created once per proxy instance and reused by every later
        /// CheckUserPossibleFunctionShardAsync call.
        /// </summary>
        public void CheckUserPossibleFunctionShardAsync(string userKey, long userID, int shardId, object userState) {
            if ((this.CheckUserPossibleFunctionShardOperationCompleted == null)) {
                this.CheckUserPossibleFunctionShardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserPossibleFunctionShardCompleted);
            }
            this.InvokeAsync("CheckUserPossibleFunctionShard", new object[] {
                        userKey,
                        userID,
                        shardId}, this.CheckUserPossibleFunctionShardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds CheckUserPossibleFunctionShardCompletedEventArgs from the base class's completion
        /// data when a handler is attached.
        /// </summary>
        private void OnCheckUserPossibleFunctionShardCompleted(object arg) {
            if ((this.CheckUserPossibleFunctionShardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserPossibleFunctionShardCompleted(this, new CheckUserPossibleFunctionShardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the EventResult operations, this one returns a DataSet, which the serializer
        /// rebuilds from the XML in the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserSkinList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet CheckUserSkinList(string userKey, long userID, int shardID) {
            // The parameter here is spelled shardID, but position, not spelling, decides where
            // each value goes in the array.
            object[] results = this.Invoke("CheckUserSkinList", new object[] {
                        userKey,
                        userID,
                        shardID});
            // The DataSet arrives as a new object built from the reply, so changes to it stay on
            // the client.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form of CheckUserSkinList; its End method returns a DataSet rather than an
        /// EventResult.
        /// </summary>
        public System.IAsyncResult BeginCheckUserSkinList(string userKey, long userID, int shardID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserSkinList", new object[] {
                        userKey,
                        userID,
                        shardID}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the first result to DataSet after waiting for the matching Begin call to finish.
        /// </summary>
        public System.Data.DataSet EndCheckUserSkinList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload of CheckUserSkinListAsync.
        /// </summary>
        public void CheckUserSkinListAsync(string userKey, long userID, int shardID) {
            this.CheckUserSkinListAsync(userKey, userID, shardID, null);
        }
        
        /// <summary>
        /// Creates the completion callback on first use and starts the request without blocking.
        /// </summary>
        public void CheckUserSkinListAsync(string userKey, long userID, int shardID, object userState) {
            if ((this.CheckUserSkinListOperationCompleted == null)) {
                this.CheckUserSkinListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserSkinListCompleted);
            }
            this.InvokeAsync("CheckUserSkinList", new object[] {
                        userKey,
                        userID,
                        shardID}, this.CheckUserSkinListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the raw results to CheckUserSkinListCompletedEventArgs, which is responsible for
        /// exposing them as a DataSet.
        /// </summary>
        private void OnCheckUserSkinListCompleted(object arg) {
            if ((this.CheckUserSkinListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserSkinListCompleted(this, new CheckUserSkinListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation in this group with four arguments: user key, user ID, skin ID and the
        /// int apply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateApplySkinByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult UpdateApplySkinByUser(string userKey, long userID, int skinID, int apply) {
            // apply is sent as the fourth element; for example skinID 5 and apply 1 travel as the
            // values 5 and 1, in that order.
            object[] results = this.Invoke("UpdateApplySkinByUser", new object[] {
                        userKey,
                        userID,
                        skinID,
                        apply});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Background form of UpdateApplySkinByUser with the same four arguments before the
        /// callback and state.
        /// </summary>
        public System.IAsyncResult BeginUpdateApplySkinByUser(string userKey, long userID, int skinID, int apply, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateApplySkinByUser", new object[] {
                        userKey,
                        userID,
                        skinID,
                        apply}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the Begin call, rethrows any error from it and returns its EventResult.
        /// </summary>
        public EventResult EndUpdateApplySkinByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Delegates to the userState overload with null.
        /// </summary>
        public void UpdateApplySkinByUserAsync(string userKey, long userID, int skinID, int apply) {
            this.UpdateApplySkinByUserAsync(userKey, userID, skinID, apply, null);
        }
        
        /// <summary>
        /// Reuses the cached callback after its first creation, then passes all four values to
        /// InvokeAsync.
        /// </summary>
        public void UpdateApplySkinByUserAsync(string userKey, long userID, int skinID, int apply, object userState) {
            if ((this.UpdateApplySkinByUserOperationCompleted == null)) {
                this.UpdateApplySkinByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateApplySkinByUserCompleted);
            }
            this.InvokeAsync("UpdateApplySkinByUser", new object[] {
                        userKey,
                        userID,
                        skinID,
                        apply}, this.UpdateApplySkinByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateApplySkinByUserCompleted with the forwarded completion data if anyone is
        /// subscribed.
        /// </summary>
        private void OnUpdateApplySkinByUserCompleted(object arg) {
            if ((this.UpdateApplySkinByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateApplySkinByUserCompleted(this, new UpdateApplySkinByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a user key, a user ID and a shard ID, and gets back an EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserShardIDByShardID", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult GetUserShardIDByShardID(string userKey, long userID, int shardID) {
            // Blocking call; the array order userKey, userID, shardID matches the parameters.
            object[] results = this.Invoke("GetUserShardIDByShardID", new object[] {
                        userKey,
                        userID,
                        shardID});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Starts GetUserShardIDByShardID asynchronously; finish it with
        /// EndGetUserShardIDByShardID.
        /// </summary>
        public System.IAsyncResult BeginGetUserShardIDByShardID(string userKey, long userID, int shardID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserShardIDByShardID", new object[] {
                        userKey,
                        userID,
                        shardID}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from the Begin call and returns the first result as EventResult.
        /// </summary>
        public EventResult EndGetUserShardIDByShardID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetUserShardIDByShardIDAsync(string userKey, long userID, int shardID) {
            this.GetUserShardIDByShardIDAsync(userKey, userID, shardID, null);
        }
        
        /// <summary>
        /// Lazily builds the callback for this operation and queues the call.
        /// </summary>
        public void GetUserShardIDByShardIDAsync(string userKey, long userID, int shardID, object userState) {
            if ((this.GetUserShardIDByShardIDOperationCompleted == null)) {
                this.GetUserShardIDByShardIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserShardIDByShardIDCompleted);
            }
            this.InvokeAsync("GetUserShardIDByShardID", new object[] {
                        userKey,
                        userID,
                        shardID}, this.GetUserShardIDByShardIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion data into GetUserShardIDByShardIDCompletedEventArgs and raises
        /// the event when a handler exists.
        /// </summary>
        private void OnGetUserShardIDByShardIDCompleted(object arg) {
            if ((this.GetUserShardIDByShardIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserShardIDByShardIDCompleted(this, new GetUserShardIDByShardIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only operation in this group that sends no user key or user ID; it takes a single
        /// booster pack ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetBoosterPackDetailList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetBoosterPackDetailList(int boosterPackID) {
            // A one-element argument array carrying boosterPackID.
            object[] results = this.Invoke("GetBoosterPackDetailList", new object[] {
                        boosterPackID});
            // The reply is cast to DataSet; a null reply gives a null DataSet rather than an
            // exception.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Begin form taking the booster pack ID, an optional callback and a state object.
        /// </summary>
        public System.IAsyncResult BeginGetBoosterPackDetailList(int boosterPackID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBoosterPackDetailList", new object[] {
                        boosterPackID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call started by BeginGetBoosterPackDetailList and returns its DataSet.
        /// </summary>
        public System.Data.DataSet EndGetBoosterPackDetailList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes null userState to the full overload.
        /// </summary>
        public void GetBoosterPackDetailListAsync(int boosterPackID) {
            this.GetBoosterPackDetailListAsync(boosterPackID, null);
        }
        
        /// <summary>
        /// Creates the callback once, then sends the single booster pack ID without blocking.
        /// </summary>
        public void GetBoosterPackDetailListAsync(int boosterPackID, object userState) {
            if ((this.GetBoosterPackDetailListOperationCompleted == null)) {
                this.GetBoosterPackDetailListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBoosterPackDetailListCompleted);
            }
            this.InvokeAsync("GetBoosterPackDetailList", new object[] {
                        boosterPackID}, this.GetBoosterPackDetailListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards results and error details to GetBoosterPackDetailListCompleted subscribers.
        /// </summary>
        private void OnGetBoosterPackDetailListCompleted(object arg) {
            if ((this.GetBoosterPackDetailListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBoosterPackDetailListCompleted(this, new GetBoosterPackDetailListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a user key and user ID and returns a DataSet built from the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetOfferItemByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetOfferItemByUser(string userKey, long userID) {
            // Two-element array: userKey first, then userID.
            object[] results = this.Invoke("GetOfferItemByUser", new object[] {
                        userKey,
                        userID});
            // Cast of the first reply element to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Background form of GetOfferItemByUser; pair it with EndGetOfferItemByUser.
        /// </summary>
        public System.IAsyncResult BeginGetOfferItemByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetOfferItemByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the Begin call and returns its DataSet, raising any error that occurred during
        /// the call.
        /// </summary>
        public System.Data.DataSet EndGetOfferItemByUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void GetOfferItemByUserAsync(string userKey, long userID) {
            this.GetOfferItemByUserAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Caches the completion callback on first use and starts the request.
        /// </summary>
        public void GetOfferItemByUserAsync(string userKey, long userID, object userState) {
            if ((this.GetOfferItemByUserOperationCompleted == null)) {
                this.GetOfferItemByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOfferItemByUserCompleted);
            }
            this.InvokeAsync("GetOfferItemByUser", new object[] {
                        userKey,
                        userID}, this.GetOfferItemByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetOfferItemByUserCompleted with the forwarded completion data, if subscribed.
        /// </summary>
        private void OnGetOfferItemByUserCompleted(object arg) {
            if ((this.GetOfferItemByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOfferItemByUserCompleted(this, new GetOfferItemByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Separate SOAP action from InsertUserRank even though both take the same two arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserRankData", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult InsertUserRankData(string userKey, long userID) {
            // Blocking call sending userKey and userID; the EventResult comes from index 0 of the
            // reply.
            object[] results = this.Invoke("InsertUserRankData", new object[] {
                        userKey,
                        userID});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Begin form of InsertUserRankData.
        /// </summary>
        public System.IAsyncResult BeginInsertUserRankData(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertUserRankData", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the EventResult of the matching BeginInsertUserRankData call.
        /// </summary>
        public EventResult EndInsertUserRankData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the overload below with a null userState.
        /// </summary>
        public void InsertUserRankDataAsync(string userKey, long userID) {
            this.InsertUserRankDataAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Reuses the stored callback after the first call and queues InsertUserRankData.
        /// </summary>
        public void InsertUserRankDataAsync(string userKey, long userID, object userState) {
            if ((this.InsertUserRankDataOperationCompleted == null)) {
                this.InsertUserRankDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserRankDataCompleted);
            }
            this.InvokeAsync("InsertUserRankData", new object[] {
                        userKey,
                        userID}, this.InsertUserRankDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds InsertUserRankDataCompletedEventArgs from the completion data and raises the
        /// event.
        /// </summary>
        private void OnInsertUserRankDataCompleted(object arg) {
            if ((this.InsertUserRankDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertUserRankDataCompleted(this, new InsertUserRankDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Distinct operation from InsertUserRankData; the string passed to Invoke decides which
        /// one the server runs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserRank", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult InsertUserRank(string userKey, long userID) {
            // Sends userKey and userID in that order and blocks for the reply.
            object[] results = this.Invoke("InsertUserRank", new object[] {
                        userKey,
                        userID});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Starts InsertUserRank in the background.
        /// </summary>
        public System.IAsyncResult BeginInsertUserRank(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertUserRank", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Begin call and casts the first result element to EventResult.
        /// </summary>
        public EventResult EndInsertUserRank(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Null userState overload of InsertUserRankAsync.
        /// </summary>
        public void InsertUserRankAsync(string userKey, long userID) {
            this.InsertUserRankAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Lazily creates the callback, then sends the request through InvokeAsync.
        /// </summary>
        public void InsertUserRankAsync(string userKey, long userID, object userState) {
            if ((this.InsertUserRankOperationCompleted == null)) {
                this.InsertUserRankOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserRankCompleted);
            }
            this.InvokeAsync("InsertUserRank", new object[] {
                        userKey,
                        userID}, this.InsertUserRankOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InsertUserRankCompleted with forwarded results, error, cancel flag and state.
        /// </summary>
        private void OnInsertUserRankCompleted(object arg) {
            if ((this.InsertUserRankCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertUserRankCompleted(this, new InsertUserRankCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a user key and user ID and returns an EventResult.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserRankEndData", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public EventResult CheckUserRankEndData(string userKey, long userID) {
            // Blocking call; the thread waits until the server replies or the call fails.
            object[] results = this.Invoke("CheckUserRankEndData", new object[] {
                        userKey,
                        userID});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Begin form of CheckUserRankEndData.
        /// </summary>
        public System.IAsyncResult BeginCheckUserRankEndData(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserRankEndData", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the matching Begin call and returns its EventResult.
        /// </summary>
        public EventResult EndCheckUserRankEndData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState.
        /// </summary>
        public void CheckUserRankEndDataAsync(string userKey, long userID) {
            this.CheckUserRankEndDataAsync(userKey, userID, null);
        }
        
        /// <summary>
        /// Creates the callback on first use and starts CheckUserRankEndData without blocking.
        /// </summary>
        public void CheckUserRankEndDataAsync(string userKey, long userID, object userState) {
            if ((this.CheckUserRankEndDataOperationCompleted == null)) {
                this.CheckUserRankEndDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserRankEndDataCompleted);
            }
            this.InvokeAsync("CheckUserRankEndData", new object[] {
                        userKey,
                        userID}, this.CheckUserRankEndDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckUserRankEndDataCompleted only when a handler is attached.
        /// </summary>
        private void OnCheckUserRankEndDataCompleted(object arg) {
            if ((this.CheckUserRankEndDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserRankEndDataCompleted(this, new CheckUserRankEndDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking-only operation in this group that takes an int target ranking and a bool scroll
        /// state besides the user key and user ID, and returns a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUsersRankingData", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        public System.Data.DataSet GetUsersRankingData(string userKey, long userID, int targetranking, bool scrollState) {
            // Four values are sent in parameter order; scrollState travels as an XML boolean, true
            // or false.
            object[] results = this.Invoke("GetUsersRankingData", new object[] {
                        userKey,
                        userID,
                        targetranking,
                        scrollState});
            // The first reply element is cast to DataSet and returned to the caller.
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
