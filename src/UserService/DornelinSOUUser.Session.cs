/*
 * Wraps three remote SOAP operations, GetUserSession, CheckUserSessionByDevice and
 * CheckUserSession, as client methods on a SoapHttpClientProtocol proxy. Each call packs its
 * arguments, in parameter order, into an object array and passes it to the base class along with
 * the operation name. It then casts the first element of the returned array back to EventResult.
 * GetUserSession and CheckUserSessionByDevice appear in synchronous, Begin/End and event-based
 * forms. The event-based form builds one SendOrPostCallback per operation on first use, reuses it
 * afterwards, and raises the matching Completed event when the reply arrives. CheckUserSession
 * appears here in its synchronous and Begin/End forms.
 */
namespace UserService {
    public partial class DornelinSOUUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Completion events that callers subscribe to for the proxy's event-based calls. The
        /// On...Completed methods below show the pattern: a handler that is still null when a reply
        /// arrives means that result is silently dropped, so subscribe before starting the call.
        /// </summary>
        public event UpdateUserDeckAndSetCompletedEventHandler UpdateUserDeckAndSetCompleted;
        public event GetUserDeckListByUserCompletedEventHandler GetUserDeckListByUserCompleted;
        public event DeleteUserDeckAndSetCompletedEventHandler DeleteUserDeckAndSetCompleted;
        public event InsertUserDeckSetCompletedEventHandler InsertUserDeckSetCompleted;
        public event UpdatetUserDeckSetCompletedEventHandler UpdatetUserDeckSetCompleted;
        public event GetUserDeckSetListByDeckCompletedEventHandler GetUserDeckSetListByDeckCompleted;
        public event PushUserShardCompletedEventHandler PushUserShardCompleted;
        public event PullUserShardCompletedEventHandler PullUserShardCompleted;
        public event GetUserShardListByUserCompletedEventHandler GetUserShardListByUserCompleted;
        public event GetUserShardCheckCollectByUserCompletedEventHandler GetUserShardCheckCollectByUserCompleted;
        public event GetUserShardVsCollectByUserCompletedEventHandler GetUserShardVsCollectByUserCompleted;
        public event CheckUserCollectByCollectCompletedEventHandler CheckUserCollectByCollectCompleted;
        public event GetCollectSetListCompletedEventHandler GetCollectSetListCompleted;
        public event TransUserGiftToInvenCompletedEventHandler TransUserGiftToInvenCompleted;
        public event TransUserGiftToInvenAllCompletedEventHandler TransUserGiftToInvenAllCompleted;
        public event GetUserGiftBoxListByUserCompletedEventHandler GetUserGiftBoxListByUserCompleted;
        public event RecordUserPushCompletedEventHandler RecordUserPushCompleted;
        public event InsertUserQuestDailyCompletedEventHandler InsertUserQuestDailyCompleted;
        public event DoUserQuestDailyRewardCompletedEventHandler DoUserQuestDailyRewardCompleted;
        public event CheckUserAchievementListByUserCompletedEventHandler CheckUserAchievementListByUserCompleted;
        public event DoUserUserAchievementRewardCompletedEventHandler DoUserUserAchievementRewardCompleted;
        public event DoUseCouponByUserCompletedEventHandler DoUseCouponByUserCompleted;
        public event CreateCouponCodeCompletedEventHandler CreateCouponCodeCompleted;
        public event CheckTicketByUserCompletedEventHandler CheckTicketByUserCompleted;
        public event DoUseTicketByUserCompletedEventHandler DoUseTicketByUserCompleted;
        public event UpdateScenarioDataByUserCompletedEventHandler UpdateScenarioDataByUserCompleted;
        public event GetUserScenarioByUserCompletedEventHandler GetUserScenarioByUserCompleted;
        public event GetScenarioRewardCompletedEventHandler GetScenarioRewardCompleted;
        public event CheckAttendenceEventCompletedEventHandler CheckAttendenceEventCompleted;
        public event GetExtractGemShardCompletedEventHandler GetExtractGemShardCompleted;
        public event CheckEpisodeDataByUserCompletedEventHandler CheckEpisodeDataByUserCompleted;
        public event CheckEpisodeDataNotUserCompletedEventHandler CheckEpisodeDataNotUserCompleted;
        public event GetEpisodeDataBuyConByUserCompletedEventHandler GetEpisodeDataBuyConByUserCompleted;
        public event GetShopItemByUserCompletedEventHandler GetShopItemByUserCompleted;
        public event UpdateDisamantleShardCompletedEventHandler UpdateDisamantleShardCompleted;
        public event GetDismantleShardOfPowderCountCompletedEventHandler GetDismantleShardOfPowderCountCompleted;
        public event GetAllDismantleShardOfPowderCompletedEventHandler GetAllDismantleShardOfPowderCompleted;
        public event UpdateMakingShardCompletedEventHandler UpdateMakingShardCompleted;
        public event CheckUserPossibleFunctionShardCompletedEventHandler CheckUserPossibleFunctionShardCompleted;
        public event CheckUserSkinListCompletedEventHandler CheckUserSkinListCompleted;
        public event UpdateApplySkinByUserCompletedEventHandler UpdateApplySkinByUserCompleted;
        public event GetUserShardIDByShardIDCompletedEventHandler GetUserShardIDByShardIDCompleted;
        public event GetBoosterPackDetailListCompletedEventHandler GetBoosterPackDetailListCompleted;
        public event GetOfferItemByUserCompletedEventHandler GetOfferItemByUserCompleted;
        public event InsertUserRankDataCompletedEventHandler InsertUserRankDataCompleted;
        public event InsertUserRankCompletedEventHandler InsertUserRankCompleted;
        public event CheckUserRankEndDataCompletedEventHandler CheckUserRankEndDataCompleted;
        public event GetUsersRankingDataCompletedEventHandler GetUsersRankingDataCompleted;
        public event GetUsersRankingDataOfTopRankerCompletedEventHandler GetUsersRankingDataOfTopRankerCompleted;
        public event GetUserRankOfSearchCompletedEventHandler GetUserRankOfSearchCompleted;
        public event GetUserRankRecordListCompletedEventHandler GetUserRankRecordListCompleted;
        public event InsertUserRecommendRegistCompletedEventHandler InsertUserRecommendRegistCompleted;
        public event GetUserRecommendDataCompletedEventHandler GetUserRecommendDataCompleted;
        public event InsertUserMountinDataCompletedEventHandler InsertUserMountinDataCompleted;
        public event UpdateUserMountinDataCompletedEventHandler UpdateUserMountinDataCompleted;
        public event GetUserMountinDataOfUserCompletedEventHandler GetUserMountinDataOfUserCompleted;
        public event GetUserMountinHighRankerCompletedEventHandler GetUserMountinHighRankerCompleted;
        public event UpdateMountinEventNoteByUserCompletedEventHandler UpdateMountinEventNoteByUserCompleted;
        public event RanDomDefaultUserDeckCompletedEventHandler RanDomDefaultUserDeckCompleted;
        
        /// <summary>
        /// The attribute sets the SOAP action, the request and response namespaces and the Wrapped,
        /// Literal encoding, so the arguments travel as child elements of one element named after
        /// the operation. Invoke locates this method by the name string to read this metadata, so
        /// renaming the C# method without changing that string breaks the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserSession", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult GetUserSession(int platformID, string deviceID) {
            // Blocks until the server replies. A SOAP fault or a transport failure surfaces here
            // as an exception, not as a null result.
            object[] results = this.Invoke("GetUserSession", new object[] {
                        platformID,
                        deviceID});
            // Element 0 holds the return value read from the EventResult response element named by
            // the return attribute. Any out parameters would follow it, but this operation has
            // none.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking, in the IAsyncResult pattern. The callback runs
        /// when the reply is ready, and asyncState is handed back through the returned
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetUserSession(int platformID, string deviceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserSession", new object[] {
                        platformID,
                        deviceID}, callback, asyncState);
        }
        
        /// <summary>
        /// Call this with the IAsyncResult from BeginGetUserSession to collect the result. It
        /// blocks if the reply hasn't arrived, and it rethrows any error the request raised.
        /// </summary>
        public EventResult EndGetUserSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so concurrent calls started through this overload can't be told
        /// apart in the Completed handler.
        /// </summary>
        public void GetUserSessionAsync(int platformID, string deviceID) {
            this.GetUserSessionAsync(platformID, deviceID, null);
        }
        
        /// <summary>
        /// Event-based variant: the result comes back through GetUserSessionCompleted rather than a
        /// return value. userState is carried through unchanged so a handler can match each reply
        /// to its request.
        /// </summary>
        public void GetUserSessionAsync(int platformID, string deviceID, object userState) {
            // The delegate is built once and kept, so repeated calls share one callback instead of
            // allocating a new one each time.
            if ((this.GetUserSessionOperationCompleted == null)) {
                this.GetUserSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserSessionCompleted);
            }
            // Unlike Invoke, this returns at once. The base class posts the callback through the
            // synchronization context current at this point, so the event can fire on the caller's
            // UI thread where one exists.
            this.InvokeAsync("GetUserSession", new object[] {
                        platformID,
                        deviceID}, this.GetUserSessionOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the base class's InvokeCompletedEventArgs boxed as object and repackages it as
        /// the typed event arguments.
        /// </summary>
        private void OnGetUserSessionCompleted(object arg) {
            if ((this.GetUserSessionCompleted != null)) {
                // The cast holds because InvokeAsync always completes with
                // InvokeCompletedEventArgs. The raw Results array, Error, Cancelled flag and
                // UserState are copied as-is, so a failed or cancelled call still raises the
                // event, with Error or Cancelled set.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserSessionCompleted(this, new GetUserSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same Wrapped, Literal binding as GetUserSession, but with a third argument, userKey, and
        /// its own SOAP action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserSessionByDevice", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CheckUserSessionByDevice(int platformID, string deviceID, string userKey) {
            // The order platformID, deviceID, userKey must match the method's parameter list,
            // because Invoke pairs array elements with the parameters this method declares.
            object[] results = this.Invoke("CheckUserSessionByDevice", new object[] {
                        platformID,
                        deviceID,
                        userKey});
            // The cast fails with InvalidCastException if the reply carries something other than
            // EventResult in its first slot.
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form. It must be paired with EndCheckUserSessionByDevice on the
        /// IAsyncResult it returns.
        /// </summary>
        public System.IAsyncResult BeginCheckUserSessionByDevice(int platformID, string deviceID, string userKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserSessionByDevice", new object[] {
                        platformID,
                        deviceID,
                        userKey}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure from the request begun by BeginCheckUserSessionByDevice. Pass it
        /// only the IAsyncResult that call returned.
        /// </summary>
        public EventResult EndCheckUserSessionByDevice(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, like the shorter GetUserSessionAsync overload.
        /// </summary>
        public void CheckUserSessionByDeviceAsync(int platformID, string deviceID, string userKey) {
            this.CheckUserSessionByDeviceAsync(platformID, deviceID, userKey, null);
        }
        
        /// <summary>
        /// Same lazy, one-time callback setup as GetUserSessionAsync, but this operation keeps its
        /// own separate delegate and event.
        /// </summary>
        public void CheckUserSessionByDeviceAsync(int platformID, string deviceID, string userKey, object userState) {
            if ((this.CheckUserSessionByDeviceOperationCompleted == null)) {
                this.CheckUserSessionByDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserSessionByDeviceCompleted);
            }
            // Returns immediately. The reply is delivered through
            // OnCheckUserSessionByDeviceCompleted, which raises CheckUserSessionByDeviceCompleted
            // with the same userState passed here.
            this.InvokeAsync("CheckUserSessionByDevice", new object[] {
                        platformID,
                        deviceID,
                        userKey}, this.CheckUserSessionByDeviceOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no subscriber to CheckUserSessionByDeviceCompleted, the reply, including any error
        /// it carries, is discarded without notice.
        /// </summary>
        private void OnCheckUserSessionByDeviceCompleted(object arg) {
            if ((this.CheckUserSessionByDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckUserSessionByDeviceCompleted(this, new CheckUserSessionByDeviceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Identifies the caller by a 64-bit userID plus userKey rather than by platform and
        /// device, with its own SOAP action in the same namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckUserSession", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped, Use=System.Web.Services.Description.SoapBindingUse.Literal)]
        [return: System.Xml.Serialization.XmlElementAttribute("EventResult")]
        public EventResult CheckUserSession(long userID, string userKey) {
            // userID goes in boxed as a long, and the serializer writes it using the parameter
            // type this method declares.
            object[] results = this.Invoke("CheckUserSession", new object[] {
                        userID,
                        userKey});
            return ((EventResult)(results[0]));
        }
        
        /// <summary>
        /// Begin half of the asynchronous CheckUserSession call. The returned IAsyncResult must be
        /// passed to EndCheckUserSession.
        /// </summary>
        public System.IAsyncResult BeginCheckUserSession(long userID, string userKey, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckUserSession", new object[] {
                        userID,
                        userKey}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the reply is available, then returns element 0 cast to EventResult. Errors
        /// from the request are rethrown here.
        /// </summary>
        public EventResult EndCheckUserSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
    }
}
