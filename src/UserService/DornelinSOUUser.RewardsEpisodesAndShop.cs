/*
 * Client-side SOAP calls for achievement rewards, coupons, tickets, scenarios, attendance, gem
 * shards, episodes and shop items, all sent through one web service binding. Most operations come
 * in four shapes: a blocking call through Invoke, a Begin/End pair through BeginInvoke and
 * EndInvoke, and an event-based call through InvokeAsync. The event-based call hands completion to
 * a private On...Completed method, which raises the public ...Completed event. Every shape packs
 * its arguments into an object array in parameter order and reads the return value from index 0 of
 * the results, cast to DataSet or EventResult. The event-based calls keep one SendOrPostCallback
 * field per operation, created on first use and reused by later calls on the same client object.
 */
namespace UserService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Dornelin_x0020_SOU_x0020_UserSoap", Namespace="http://dornelin.net/")]
    public partial class DornelinSOUUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public System.Data.DataSet EndCheckUserAchievementListByUser(System.IAsyncResult asyncResult) {
            // EndInvoke takes the IAsyncResult from the matching
            // BeginCheckUserAchievementListByUser call and blocks until the response has arrived.
            // Errors from the remote call surface here, not in the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            // Index 0 of the results array holds the operation's return value, and the cast
            // assumes it was deserialized as a DataSet. A caller still has to check which tables
            // the set contains.
            return ((System.Data.DataSet)(results[0]));
        }

        /// <remarks/>
        public void CheckUserAchievementListByUserAsync(string userKey, long userID) {
            // Passes a null userState, so the completed event's UserState is null. Calls started
            // through this overload can't be told apart by that value when several overlap.
            this.CheckUserAchievementListByUserAsync(userKey, userID, null);
        }

        /// <remarks/>
        public void CheckUserAchievementListByUserAsync(string userKey, long userID, object userState) {
            // The callback delegate is created only when the field is still null. Later async
            // calls of this operation reuse the same instance instead of allocating a new one each
            // time.
            if ((this.CheckUserAchievementListByUserOperationCompleted == null)) {
                // The base class runs this callback through the synchronization context captured
                // when InvokeAsync starts. On a UI thread, the completed event is therefore raised
                // back on that thread.
                this.CheckUserAchievementListByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckUserAchievementListByUserCompleted);
            }
            // The operation name must match the method of this class that carries the SOAP
            // attribute, because the base class looks up the action and namespaces by that name.
            // The array must follow that method's parameter order. userState travels untouched to
            // the completed event.
            this.InvokeAsync("CheckUserAchievementListByUser", new object[] {
                        userKey,
                        userID}, this.CheckUserAchievementListByUserOperationCompleted, userState);
        }

        /// <summary>
        /// Completion target for CheckUserAchievementListByUserAsync. The base class passes in the
        /// InvokeCompletedEventArgs it built for the finished call.
        /// </summary>
        private void OnCheckUserAchievementListByUserCompleted(object arg) {
            // Copying the event into a local before the null test means a handler removed on
            // another thread between the test and the call can't cause a null dereference.
            CheckUserAchievementListByUserCompletedEventHandler _CheckUserAchievementListByUserCompleted = this.CheckUserAchievementListByUserCompleted;
            // With no subscriber, the result is discarded, and so is any error or cancellation.
            if ((_CheckUserAchievementListByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed on as they are. A failed call
                // reaches subscribers through Error rather than being thrown here.
                _CheckUserAchievementListByUserCompleted(this, new CheckUserAchievementListByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/DoUserUserAchievementReward", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult DoUserUserAchievementReward(string userKey, long userID, long targetID) {
            // Blocks the calling thread until the server answers or the request fails. Example:
            // userID 42 and targetID 7 are sent as the array {userKey, 42L, 7L}. Both ids are
            // long, so swapping them would still compile but would reward the wrong target.
            object[] results = this.Invoke("DoUserUserAchievementReward", new object[] {
                        userKey,
                        userID,
                        targetID});
            // The wrapped response's single return value comes back at index 0 and is read as an
            // EventResult.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDoUserUserAchievementReward(string userKey, long userID, long targetID, System.AsyncCallback callback, object asyncState) {
            // Returns at once with an IAsyncResult. That same object must later be handed to
            // EndDoUserUserAchievementReward to get the EventResult. asyncState comes back as the
            // IAsyncResult's AsyncState, and callback runs once the call completes.
            return this.BeginInvoke("DoUserUserAchievementReward", new object[] {
                        userKey,
                        userID,
                        targetID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndDoUserUserAchievementReward(System.IAsyncResult asyncResult) {
            // Waits for the call started by BeginDoUserUserAchievementReward. Passing an
            // IAsyncResult from a different operation would not yield this operation's result.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void DoUserUserAchievementRewardAsync(string userKey, long userID, long targetID) {
            // Null userState again. Callers that start several reward requests at once should use
            // the four-argument overload to tell the completions apart.
            this.DoUserUserAchievementRewardAsync(userKey, userID, targetID, null);
        }
        
        /// <remarks/>
        public void DoUserUserAchievementRewardAsync(string userKey, long userID, long targetID, object userState) {
            // Lazily creates the per-operation callback shared by every
            // DoUserUserAchievementRewardAsync call on this client.
            if ((this.DoUserUserAchievementRewardOperationCompleted == null)) {
                this.DoUserUserAchievementRewardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoUserUserAchievementRewardCompleted);
            }
            // The same three values, in the same order as the synchronous call, are queued through
            // the event-based pattern. The result is delivered later through
            // DoUserUserAchievementRewardCompleted, not returned.
            this.InvokeAsync("DoUserUserAchievementReward", new object[] {
                        userKey,
                        userID,
                        targetID}, this.DoUserUserAchievementRewardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Invoked on the captured context when the reward request finishes, successfully or not.
        /// </summary>
        private void OnDoUserUserAchievementRewardCompleted(object arg) {
            // The local copy keeps the handler list fixed for the rest of this method, even if
            // subscribers change meanwhile.
            DoUserUserAchievementRewardCompletedEventHandler _DoUserUserAchievementRewardCompleted = this.DoUserUserAchievementRewardCompleted;
            if ((_DoUserUserAchievementRewardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args wrap the raw results array. The EventResult stays at index
                // 0 of the array passed here.
                _DoUserUserAchievementRewardCompleted(this, new DoUserUserAchievementRewardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/DoUseCouponByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult DoUseCouponByUser(string userKey, long userID, string couponCode) {
            // Example: DoUseCouponByUser(key, 42, code) sends {key, 42L, code}. couponCode is the
            // only string besides userKey, and what the server does with an unknown or repeated
            // code depends on its EventResult.
            object[] results = this.Invoke("DoUseCouponByUser", new object[] {
                        userKey,
                        userID,
                        couponCode});
            // The server's outcome for the coupon is read from index 0 as an EventResult.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDoUseCouponByUser(string userKey, long userID, string couponCode, System.AsyncCallback callback, object asyncState) {
            // Starts the coupon request without waiting. The returned IAsyncResult must be passed
            // to EndDoUseCouponByUser.
            return this.BeginInvoke("DoUseCouponByUser", new object[] {
                        userKey,
                        userID,
                        couponCode}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndDoUseCouponByUser(System.IAsyncResult asyncResult) {
            // Blocks until the coupon request finishes and rethrows its failure, if any, at this
            // point.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void DoUseCouponByUserAsync(string userKey, long userID, string couponCode) {
            // Convenience overload with a null userState.
            this.DoUseCouponByUserAsync(userKey, userID, couponCode, null);
        }
        
        /// <remarks/>
        public void DoUseCouponByUserAsync(string userKey, long userID, string couponCode, object userState) {
            // The field is checked first so the delegate is built only once per client object for
            // this operation.
            if ((this.DoUseCouponByUserOperationCompleted == null)) {
                this.DoUseCouponByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoUseCouponByUserCompleted);
            }
            // The event-based form never returns the EventResult directly. Subscribers to
            // DoUseCouponByUserCompleted read it from the event args.
            this.InvokeAsync("DoUseCouponByUser", new object[] {
                        userKey,
                        userID,
                        couponCode}, this.DoUseCouponByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the base class's untyped completion callback to the typed coupon completion
        /// event.
        /// </summary>
        private void OnDoUseCouponByUserCompleted(object arg) {
            DoUseCouponByUserCompletedEventHandler _DoUseCouponByUserCompleted = this.DoUseCouponByUserCompleted;
            if ((_DoUseCouponByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The userState given to DoUseCouponByUserAsync comes back here unchanged, so a
                // handler can match the result to its request.
                _DoUseCouponByUserCompleted(this, new DoUseCouponByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CreateCouponCode", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult CreateCouponCode(int couponID, int couponCount) {
            // Unlike most calls in this class, this one carries no userKey or userID, only two
            // ints. Example: CreateCouponCode(5, 100) sends {5, 100}. Reversing the elements would
            // ask for coupon 100 with a count of 5.
            object[] results = this.Invoke("CreateCouponCode", new object[] {
                        couponID,
                        couponCount});
            // The EventResult returned by the server is taken from index 0.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateCouponCode(int couponID, int couponCount, System.AsyncCallback callback, object asyncState) {
            // Same two ints, same order, without blocking. The matching End method is
            // EndCreateCouponCode.
            return this.BeginInvoke("CreateCouponCode", new object[] {
                        couponID,
                        couponCount}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndCreateCouponCode(System.IAsyncResult asyncResult) {
            // Completes a BeginCreateCouponCode call. Any exception from the request is raised
            // here.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void CreateCouponCodeAsync(int couponID, int couponCount) {
            // The null userState means completions of this overload can't be distinguished from
            // one another.
            this.CreateCouponCodeAsync(couponID, couponCount, null);
        }
        
        /// <remarks/>
        public void CreateCouponCodeAsync(int couponID, int couponCount, object userState) {
            // Builds the shared completion callback for CreateCouponCodeAsync on first use.
            if ((this.CreateCouponCodeOperationCompleted == null)) {
                this.CreateCouponCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCouponCodeCompleted);
            }
            // Queues the request. The EventResult is delivered through CreateCouponCodeCompleted.
            this.InvokeAsync("CreateCouponCode", new object[] {
                        couponID,
                        couponCount}, this.CreateCouponCodeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the coupon creation call finishes.
        /// </summary>
        private void OnCreateCouponCodeCompleted(object arg) {
            CreateCouponCodeCompletedEventHandler _CreateCouponCodeCompleted = this.CreateCouponCodeCompleted;
            if ((_CreateCouponCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome as-is. A cancelled call arrives with Cancelled set, and a
                // failed one with Error set.
                _CreateCouponCodeCompleted(this, new CreateCouponCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckTicketByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CheckTicketByUser(string userKey, long userID) {
            // Returns a DataSet, not an EventResult, so the answer is tabular data keyed on the
            // given user. Example: userID 42 sends {userKey, 42L}.
            object[] results = this.Invoke("CheckTicketByUser", new object[] {
                        userKey,
                        userID});
            // The cast assumes the response at index 0 deserialized to a DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckTicketByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form. The IAsyncResult must be finished with EndCheckTicketByUser.
            return this.BeginInvoke("CheckTicketByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndCheckTicketByUser(System.IAsyncResult asyncResult) {
            // Waits for the ticket query and hands back its DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void CheckTicketByUserAsync(string userKey, long userID) {
            // Delegates with a null userState.
            this.CheckTicketByUserAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void CheckTicketByUserAsync(string userKey, long userID, object userState) {
            // Lazily creates the reused callback for CheckTicketByUserAsync.
            if ((this.CheckTicketByUserOperationCompleted == null)) {
                this.CheckTicketByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckTicketByUserCompleted);
            }
            // Argument order matches the synchronous CheckTicketByUser: userKey, then userID.
            this.InvokeAsync("CheckTicketByUser", new object[] {
                        userKey,
                        userID}, this.CheckTicketByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CheckTicketByUserCompleted once the ticket query returns.
        /// </summary>
        private void OnCheckTicketByUserCompleted(object arg) {
            CheckTicketByUserCompletedEventHandler _CheckTicketByUserCompleted = this.CheckTicketByUserCompleted;
            if ((_CheckTicketByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The DataSet sits at index 0 of invokeArgs.Results, wrapped by the typed event
                // args.
                _CheckTicketByUserCompleted(this, new CheckTicketByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/DoUseTicketByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult DoUseTicketByUser(string userKey, long userID, int ticketID, int boosterPackId) {
            // Four arguments, where the array keeps each parameter's static type: string, long,
            // int, int. Example: ticketID 7 and boosterPackId 3 for user 42 send {userKey, 42L, 7,
            // 3}. Swapping the two int ids would still compile but would use a different ticket.
            object[] results = this.Invoke("DoUseTicketByUser", new object[] {
                        userKey,
                        userID,
                        ticketID,
                        boosterPackId});
            // Outcome of using the ticket, read from index 0.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginDoUseTicketByUser(string userKey, long userID, int ticketID, int boosterPackId, System.AsyncCallback callback, object asyncState) {
            // Same four values as the synchronous call, started without waiting for the response.
            return this.BeginInvoke("DoUseTicketByUser", new object[] {
                        userKey,
                        userID,
                        ticketID,
                        boosterPackId}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndDoUseTicketByUser(System.IAsyncResult asyncResult) {
            // Finishes BeginDoUseTicketByUser and returns its EventResult, or rethrows the call's
            // error.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void DoUseTicketByUserAsync(string userKey, long userID, int ticketID, int boosterPackId) {
            // Passes null as userState on to the five-argument overload.
            this.DoUseTicketByUserAsync(userKey, userID, ticketID, boosterPackId, null);
        }
        
        /// <remarks/>
        public void DoUseTicketByUserAsync(string userKey, long userID, int ticketID, int boosterPackId, object userState) {
            // The callback is stored in a field so each later DoUseTicketByUserAsync call reuses
            // it.
            if ((this.DoUseTicketByUserOperationCompleted == null)) {
                this.DoUseTicketByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoUseTicketByUserCompleted);
            }
            // Queues the ticket use. The result arrives through DoUseTicketByUserCompleted.
            this.InvokeAsync("DoUseTicketByUser", new object[] {
                        userKey,
                        userID,
                        ticketID,
                        boosterPackId}, this.DoUseTicketByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the generic completion into the typed ticket event.
        /// </summary>
        private void OnDoUseTicketByUserCompleted(object arg) {
            DoUseTicketByUserCompletedEventHandler _DoUseTicketByUserCompleted = this.DoUseTicketByUserCompleted;
            if ((_DoUseTicketByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is carried in the event args instead of being thrown, so handlers must
                // check it before using the result.
                _DoUseTicketByUserCompleted(this, new DoUseTicketByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateScenarioDataByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult UpdateScenarioDataByUser(string userKey, long userID, int scenarioId) {
            // Example: scenarioId 12 for user 42 sends {userKey, 42L, 12}. The scenario id is an
            // int while the user id is a long.
            object[] results = this.Invoke("UpdateScenarioDataByUser", new object[] {
                        userKey,
                        userID,
                        scenarioId});
            // The update's outcome is the EventResult at index 0.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateScenarioDataByUser(string userKey, long userID, int scenarioId, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of the scenario update. Pair it with EndUpdateScenarioDataByUser.
            return this.BeginInvoke("UpdateScenarioDataByUser", new object[] {
                        userKey,
                        userID,
                        scenarioId}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndUpdateScenarioDataByUser(System.IAsyncResult asyncResult) {
            // Blocks until the scenario update completes.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void UpdateScenarioDataByUserAsync(string userKey, long userID, int scenarioId) {
            // Overload without userState; null is sent on.
            this.UpdateScenarioDataByUserAsync(userKey, userID, scenarioId, null);
        }
        
        /// <remarks/>
        public void UpdateScenarioDataByUserAsync(string userKey, long userID, int scenarioId, object userState) {
            // The shared callback for this operation is created on its first async call.
            if ((this.UpdateScenarioDataByUserOperationCompleted == null)) {
                this.UpdateScenarioDataByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateScenarioDataByUserCompleted);
            }
            // The same three arguments as the synchronous form, queued through the event-based
            // pattern.
            this.InvokeAsync("UpdateScenarioDataByUser", new object[] {
                        userKey,
                        userID,
                        scenarioId}, this.UpdateScenarioDataByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called when the scenario update finishes.
        /// </summary>
        private void OnUpdateScenarioDataByUserCompleted(object arg) {
            UpdateScenarioDataByUserCompletedEventHandler _UpdateScenarioDataByUserCompleted = this.UpdateScenarioDataByUserCompleted;
            if ((_UpdateScenarioDataByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the outcome to UpdateScenarioDataByUserCompleted.
                _UpdateScenarioDataByUserCompleted(this, new UpdateScenarioDataByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserScenarioByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUserScenarioByUser(string userKey, long userID, int episodeID) {
            // Takes an episode id rather than a scenario id and returns a DataSet. Example:
            // episodeID 3 for user 42 sends {userKey, 42L, 3}.
            object[] results = this.Invoke("GetUserScenarioByUser", new object[] {
                        userKey,
                        userID,
                        episodeID});
            // The DataSet for the requested episode is read from index 0.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetUserScenarioByUser(string userKey, long userID, int episodeID, System.AsyncCallback callback, object asyncState) {
            // Starts the scenario query without blocking. The matching End method is
            // EndGetUserScenarioByUser.
            return this.BeginInvoke("GetUserScenarioByUser", new object[] {
                        userKey,
                        userID,
                        episodeID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndGetUserScenarioByUser(System.IAsyncResult asyncResult) {
            // Waits for the scenario query and returns its DataSet.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void GetUserScenarioByUserAsync(string userKey, long userID, int episodeID) {
            // Uses a null userState.
            this.GetUserScenarioByUserAsync(userKey, userID, episodeID, null);
        }
        
        /// <remarks/>
        public void GetUserScenarioByUserAsync(string userKey, long userID, int episodeID, object userState) {
            // Lazily builds the callback used by every GetUserScenarioByUserAsync call.
            if ((this.GetUserScenarioByUserOperationCompleted == null)) {
                this.GetUserScenarioByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserScenarioByUserCompleted);
            }
            // Order must match GetUserScenarioByUser: userKey, userID, episodeID.
            this.InvokeAsync("GetUserScenarioByUser", new object[] {
                        userKey,
                        userID,
                        episodeID}, this.GetUserScenarioByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the captured context once the scenario query returns.
        /// </summary>
        private void OnGetUserScenarioByUserCompleted(object arg) {
            GetUserScenarioByUserCompletedEventHandler _GetUserScenarioByUserCompleted = this.GetUserScenarioByUserCompleted;
            if ((_GetUserScenarioByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args expose the DataSet that the raw results hold at index 0.
                _GetUserScenarioByUserCompleted(this, new GetUserScenarioByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetScenarioReward", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult GetScenarioReward(int scenarioId) {
            // Sends only the scenario id, with no user identity, so the answer can't depend on
            // which user asks. Example: scenarioId 12 sends {12}.
            object[] results = this.Invoke("GetScenarioReward", new object[] {
                        scenarioId});
            // The reward description comes back as an EventResult at index 0.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetScenarioReward(int scenarioId, System.AsyncCallback callback, object asyncState) {
            // A one-element argument array, started asynchronously.
            return this.BeginInvoke("GetScenarioReward", new object[] {
                        scenarioId}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndGetScenarioReward(System.IAsyncResult asyncResult) {
            // Finishes BeginGetScenarioReward.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetScenarioRewardAsync(int scenarioId) {
            // Forwards with null userState.
            this.GetScenarioRewardAsync(scenarioId, null);
        }
        
        /// <remarks/>
        public void GetScenarioRewardAsync(int scenarioId, object userState) {
            // Creates the reused callback for GetScenarioRewardAsync on first use.
            if ((this.GetScenarioRewardOperationCompleted == null)) {
                this.GetScenarioRewardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScenarioRewardCompleted);
            }
            // The result reaches subscribers through GetScenarioRewardCompleted.
            this.InvokeAsync("GetScenarioReward", new object[] {
                        scenarioId}, this.GetScenarioRewardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the scenario reward lookup.
        /// </summary>
        private void OnGetScenarioRewardCompleted(object arg) {
            GetScenarioRewardCompletedEventHandler _GetScenarioRewardCompleted = this.GetScenarioRewardCompleted;
            if ((_GetScenarioRewardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the results, error, cancellation flag and userState straight through.
                _GetScenarioRewardCompleted(this, new GetScenarioRewardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckAttendenceEvent", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult CheckAttendenceEvent(string userKey, long userID) {
            // Needs only the user's key and id. Example: {userKey, 42L} for user 42.
            object[] results = this.Invoke("CheckAttendenceEvent", new object[] {
                        userKey,
                        userID});
            // The attendance outcome is returned as an EventResult.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckAttendenceEvent(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking attendance check. Finish it with EndCheckAttendenceEvent.
            return this.BeginInvoke("CheckAttendenceEvent", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndCheckAttendenceEvent(System.IAsyncResult asyncResult) {
            // Returns the attendance EventResult, or rethrows the call's failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void CheckAttendenceEventAsync(string userKey, long userID) {
            // Null userState overload.
            this.CheckAttendenceEventAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void CheckAttendenceEventAsync(string userKey, long userID, object userState) {
            // Reused callback, built once for CheckAttendenceEventAsync.
            if ((this.CheckAttendenceEventOperationCompleted == null)) {
                this.CheckAttendenceEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckAttendenceEventCompleted);
            }
            // Queues the attendance check with userKey and userID in that order.
            this.InvokeAsync("CheckAttendenceEvent", new object[] {
                        userKey,
                        userID}, this.CheckAttendenceEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the attendance check completes.
        /// </summary>
        private void OnCheckAttendenceEventCompleted(object arg) {
            CheckAttendenceEventCompletedEventHandler _CheckAttendenceEventCompleted = this.CheckAttendenceEventCompleted;
            if ((_CheckAttendenceEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises CheckAttendenceEventCompleted with the forwarded results.
                _CheckAttendenceEventCompleted(this, new CheckAttendenceEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetExtractGemShard", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult GetExtractGemShard(string userKey, long userID) {
            // Two arguments, userKey and userID. The server's outcome comes back as an
            // EventResult.
            object[] results = this.Invoke("GetExtractGemShard", new object[] {
                        userKey,
                        userID});
            // Index 0 carries the EventResult.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetExtractGemShard(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form. The IAsyncResult must go to EndGetExtractGemShard.
            return this.BeginInvoke("GetExtractGemShard", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndGetExtractGemShard(System.IAsyncResult asyncResult) {
            // Waits for the gem shard call to finish.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetExtractGemShardAsync(string userKey, long userID) {
            // Delegates with null userState.
            this.GetExtractGemShardAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void GetExtractGemShardAsync(string userKey, long userID, object userState) {
            // Lazily sets up the callback reused by GetExtractGemShardAsync.
            if ((this.GetExtractGemShardOperationCompleted == null)) {
                this.GetExtractGemShardOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExtractGemShardCompleted);
            }
            // Queues the call. The EventResult arrives through GetExtractGemShardCompleted.
            this.InvokeAsync("GetExtractGemShard", new object[] {
                        userKey,
                        userID}, this.GetExtractGemShardOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridge from the base class's completion callback to the gem shard event.
        /// </summary>
        private void OnGetExtractGemShardCompleted(object arg) {
            GetExtractGemShardCompletedEventHandler _GetExtractGemShardCompleted = this.GetExtractGemShardCompleted;
            if ((_GetExtractGemShardCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are passed on unchanged, with the EventResult still at index 0.
                _GetExtractGemShardCompleted(this, new GetExtractGemShardCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckEpisodeDataByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CheckEpisodeDataByUser(string userKey, long userID) {
            // Returns a DataSet of episode data for the given user.
            object[] results = this.Invoke("CheckEpisodeDataByUser", new object[] {
                        userKey,
                        userID});
            // Cast of the index-0 result to DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckEpisodeDataByUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form, paired with EndCheckEpisodeDataByUser.
            return this.BeginInvoke("CheckEpisodeDataByUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndCheckEpisodeDataByUser(System.IAsyncResult asyncResult) {
            // Blocks until the episode query completes.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void CheckEpisodeDataByUserAsync(string userKey, long userID) {
            // Uses a null userState.
            this.CheckEpisodeDataByUserAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void CheckEpisodeDataByUserAsync(string userKey, long userID, object userState) {
            // Callback created once and then reused for CheckEpisodeDataByUserAsync.
            if ((this.CheckEpisodeDataByUserOperationCompleted == null)) {
                this.CheckEpisodeDataByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckEpisodeDataByUserCompleted);
            }
            // The same two arguments as the synchronous call, queued asynchronously.
            this.InvokeAsync("CheckEpisodeDataByUser", new object[] {
                        userKey,
                        userID}, this.CheckEpisodeDataByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the per-user episode query.
        /// </summary>
        private void OnCheckEpisodeDataByUserCompleted(object arg) {
            CheckEpisodeDataByUserCompletedEventHandler _CheckEpisodeDataByUserCompleted = this.CheckEpisodeDataByUserCompleted;
            if ((_CheckEpisodeDataByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises CheckEpisodeDataByUserCompleted.
                _CheckEpisodeDataByUserCompleted(this, new CheckEpisodeDataByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/CheckEpisodeDataNotUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CheckEpisodeDataNotUser(string userKey, long userID) {
            // Same parameters and DataSet return type as CheckEpisodeDataByUser, but it targets a
            // separate operation name. Mixing up the two names would silently query the other
            // operation.
            object[] results = this.Invoke("CheckEpisodeDataNotUser", new object[] {
                        userKey,
                        userID});
            // The DataSet at index 0 is returned.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCheckEpisodeDataNotUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
            // Starts the query asynchronously. Finish it with EndCheckEpisodeDataNotUser.
            return this.BeginInvoke("CheckEpisodeDataNotUser", new object[] {
                        userKey,
                        userID}, callback, asyncState);
        }
        
        /// <remarks/>
        public System.Data.DataSet EndCheckEpisodeDataNotUser(System.IAsyncResult asyncResult) {
            // Waits for BeginCheckEpisodeDataNotUser to finish.
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        public void CheckEpisodeDataNotUserAsync(string userKey, long userID) {
            // Null userState overload.
            this.CheckEpisodeDataNotUserAsync(userKey, userID, null);
        }
        
        /// <remarks/>
        public void CheckEpisodeDataNotUserAsync(string userKey, long userID, object userState) {
            // Builds the reused callback for CheckEpisodeDataNotUserAsync.
            if ((this.CheckEpisodeDataNotUserOperationCompleted == null)) {
                this.CheckEpisodeDataNotUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckEpisodeDataNotUserCompleted);
            }
            // Queues the call with userKey and userID in that order.
            this.InvokeAsync("CheckEpisodeDataNotUser", new object[] {
                        userKey,
                        userID}, this.CheckEpisodeDataNotUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the query completes.
        /// </summary>
        private void OnCheckEpisodeDataNotUserCompleted(object arg) {
            CheckEpisodeDataNotUserCompletedEventHandler _CheckEpisodeDataNotUserCompleted = this.CheckEpisodeDataNotUserCompleted;
            if ((_CheckEpisodeDataNotUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards to CheckEpisodeDataNotUserCompleted.
                _CheckEpisodeDataNotUserCompleted(this, new CheckEpisodeDataNotUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetEpisodeDataBuyConByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult GetEpisodeDataBuyConByUser(string userKey, long userID, int shopId, int episodeId) {
            // Example: shopId 2 and episodeId 9 for user 42 send {userKey, 42L, 2, 9}. Both ids
            // are ints, so reversing them would compile but would name the wrong shop and episode.
            object[] results = this.Invoke("GetEpisodeDataBuyConByUser", new object[] {
                        userKey,
                        userID,
                        shopId,
                        episodeId});
            // The purchase outcome is read from index 0.
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetEpisodeDataBuyConByUser(string userKey, long userID, int shopId, int episodeId, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form with the same four values. Pair it with
            // EndGetEpisodeDataBuyConByUser.
            return this.BeginInvoke("GetEpisodeDataBuyConByUser", new object[] {
                        userKey,
                        userID,
                        shopId,
                        episodeId}, callback, asyncState);
        }
        
        /// <remarks/>
        public EventResult EndGetEpisodeDataBuyConByUser(System.IAsyncResult asyncResult) {
            // Finishes the episode purchase call and rethrows any error.
            object[] results = this.EndInvoke(asyncResult);
            return ((EventResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetEpisodeDataBuyConByUserAsync(string userKey, long userID, int shopId, int episodeId) {
            // Forwards a null userState.
            this.GetEpisodeDataBuyConByUserAsync(userKey, userID, shopId, episodeId, null);
        }
        
        /// <remarks/>
        public void GetEpisodeDataBuyConByUserAsync(string userKey, long userID, int shopId, int episodeId, object userState) {
            // One callback is created for this operation and then reused.
            if ((this.GetEpisodeDataBuyConByUserOperationCompleted == null)) {
                this.GetEpisodeDataBuyConByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEpisodeDataBuyConByUserCompleted);
            }
            // Queues the purchase. The EventResult comes back through
            // GetEpisodeDataBuyConByUserCompleted.
            this.InvokeAsync("GetEpisodeDataBuyConByUser", new object[] {
                        userKey,
                        userID,
                        shopId,
                        episodeId}, this.GetEpisodeDataBuyConByUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the episode purchase.
        /// </summary>
        private void OnGetEpisodeDataBuyConByUserCompleted(object arg) {
            GetEpisodeDataBuyConByUserCompletedEventHandler _GetEpisodeDataBuyConByUserCompleted = this.GetEpisodeDataBuyConByUserCompleted;
            if ((_GetEpisodeDataBuyConByUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled travel in the event args, so subscribers must check them
                // before reading the result.
                _GetEpisodeDataBuyConByUserCompleted(this, new GetEpisodeDataBuyConByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetShopItemByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult GetShopItemByUser(string userKey, long userID, int shopId, int itemId, int itemType, int itemCount) {
            // Six arguments, in order: userKey, userID (long), then four ints for shop, item, item
            // type and count. Example: shop 2, item 15, type 1, count 3 for user 42 sends
            // {userKey, 42L, 2, 15, 1, 3}. Misordering the four ints compiles but changes what is
            // requested.
            object[] results = this.Invoke("GetShopItemByUser", new object[] {
                        userKey,
                        userID,
                        shopId,
                        itemId,
                        itemType,
                        itemCount});
            // The shop request's outcome is the EventResult at index 0. Only this blocking form of
            // the operation appears in this class.
            return ((EventResult)(results[0]));
        }
    }
}
