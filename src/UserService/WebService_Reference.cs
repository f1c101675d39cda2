using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Data;

namespace UserService {

    //------------------------------------------
    //GetUsersRankingData
    //------------------------------------------
    public partial class DornelinSOUUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public System.IAsyncResult BeginGetUsersRankingData(string userKey, long userID, int targetranking, bool scrollState, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUsersRankingData", new object[] {
                        userKey,
                        userID,
                        targetranking,
                        scrollState}, callback, asyncState);
        }
        
        public System.Data.DataSet EndGetUsersRankingData(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetUsersRankingDataAsync(string userKey, long userID, int targetranking, bool scrollState) {
            this.GetUsersRankingDataAsync(userKey, userID, targetranking, scrollState, null);
        }
        
        public void GetUsersRankingDataAsync(string userKey, long userID, int targetranking, bool scrollState, object userState) {
            if ((this.GetUsersRankingDataOperationCompleted == null)) {
                this.GetUsersRankingDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsersRankingDataCompleted);
            }
            this.InvokeAsync("GetUsersRankingData", new object[] {
                        userKey,
                        userID,
                        targetranking,
                        scrollState}, this.GetUsersRankingDataOperationCompleted, userState);
        }
        
        private void OnGetUsersRankingDataCompleted(object arg) {
            if ((this.GetUsersRankingDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUsersRankingDataCompleted(this, new GetUsersRankingDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

    //------------------------------------------
    //GetUsersRankingDataOfTopRanker
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUsersRankingDataOfTopRanker", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetUsersRankingDataOfTopRanker(string userKey, long userID) {
        object[] results = this.Invoke("GetUsersRankingDataOfTopRanker", new object[] {
                    userKey,
                    userID});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetUsersRankingDataOfTopRanker(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetUsersRankingDataOfTopRanker", new object[] {
                    userKey,
                    userID}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetUsersRankingDataOfTopRanker(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetUsersRankingDataOfTopRankerAsync(string userKey, long userID) {
        this.GetUsersRankingDataOfTopRankerAsync(userKey, userID, null);
    }
    
    public void GetUsersRankingDataOfTopRankerAsync(string userKey, long userID, object userState) {
        if ((this.GetUsersRankingDataOfTopRankerOperationCompleted == null)) {
            this.GetUsersRankingDataOfTopRankerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUsersRankingDataOfTopRankerCompleted);
        }
        this.InvokeAsync("GetUsersRankingDataOfTopRanker", new object[] {
                    userKey,
                    userID}, this.GetUsersRankingDataOfTopRankerOperationCompleted, userState);
    }
    
    private void OnGetUsersRankingDataOfTopRankerCompleted(object arg) {
        if ((this.GetUsersRankingDataOfTopRankerCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetUsersRankingDataOfTopRankerCompleted(this, new GetUsersRankingDataOfTopRankerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    //------------------------------------------
    //GetUserRankOfSearch
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserRankOfSearch", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetUserRankOfSearch(string userKey, long userID, string searchNickName) {
        object[] results = this.Invoke("GetUserRankOfSearch", new object[] {
                    userKey,
                    userID,
                    searchNickName});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetUserRankOfSearch(string userKey, long userID, string searchNickName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetUserRankOfSearch", new object[] {
                    userKey,
                    userID,
                    searchNickName}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetUserRankOfSearch(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetUserRankOfSearchAsync(string userKey, long userID, string searchNickName) {
        this.GetUserRankOfSearchAsync(userKey, userID, searchNickName, null);
    }
    
    public void GetUserRankOfSearchAsync(string userKey, long userID, string searchNickName, object userState) {
        if ((this.GetUserRankOfSearchOperationCompleted == null)) {
            this.GetUserRankOfSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserRankOfSearchCompleted);
        }
        this.InvokeAsync("GetUserRankOfSearch", new object[] {
                    userKey,
                    userID,
                    searchNickName}, this.GetUserRankOfSearchOperationCompleted, userState);
    }
    
    private void OnGetUserRankOfSearchCompleted(object arg) {
        if ((this.GetUserRankOfSearchCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetUserRankOfSearchCompleted(this, new GetUserRankOfSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    //------------------------------------------
    //GetUserRankRecordList
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserRankRecordList", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetUserRankRecordList(string userKey, long userID) {
        object[] results = this.Invoke("GetUserRankRecordList", new object[] {
                    userKey,
                    userID});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetUserRankRecordList(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetUserRankRecordList", new object[] {
                    userKey,
                    userID}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetUserRankRecordList(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetUserRankRecordListAsync(string userKey, long userID) {
        this.GetUserRankRecordListAsync(userKey, userID, null);
    }
    
    public void GetUserRankRecordListAsync(string userKey, long userID, object userState) {
        if ((this.GetUserRankRecordListOperationCompleted == null)) {
            this.GetUserRankRecordListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserRankRecordListCompleted);
        }
        this.InvokeAsync("GetUserRankRecordList", new object[] {
                    userKey,
                    userID}, this.GetUserRankRecordListOperationCompleted, userState);
    }
    
    private void OnGetUserRankRecordListCompleted(object arg) {
        if ((this.GetUserRankRecordListCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetUserRankRecordListCompleted(this, new GetUserRankRecordListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    //------------------------------------------
    //InsertUserRecommendRegist
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserRecommendRegist", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public EventResult InsertUserRecommendRegist(string userKey, long userID, string recommendNickName) {
        object[] results = this.Invoke("InsertUserRecommendRegist", new object[] {
                    userKey,
                    userID,
                    recommendNickName});
        return ((EventResult)(results[0]));
    }
    
    public System.IAsyncResult BeginInsertUserRecommendRegist(string userKey, long userID, string recommendNickName, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("InsertUserRecommendRegist", new object[] {
                    userKey,
                    userID,
                    recommendNickName}, callback, asyncState);
    }
    
    public EventResult EndInsertUserRecommendRegist(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((EventResult)(results[0]));
    }
    
    public void InsertUserRecommendRegistAsync(string userKey, long userID, string recommendNickName) {
        this.InsertUserRecommendRegistAsync(userKey, userID, recommendNickName, null);
    }
    
    public void InsertUserRecommendRegistAsync(string userKey, long userID, string recommendNickName, object userState) {
        if ((this.InsertUserRecommendRegistOperationCompleted == null)) {
            this.InsertUserRecommendRegistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserRecommendRegistCompleted);
        }
        this.InvokeAsync("InsertUserRecommendRegist", new object[] {
                    userKey,
                    userID,
                    recommendNickName}, this.InsertUserRecommendRegistOperationCompleted, userState);
    }
    
    private void OnInsertUserRecommendRegistCompleted(object arg) {
        if ((this.InsertUserRecommendRegistCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.InsertUserRecommendRegistCompleted(this, new InsertUserRecommendRegistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    //------------------------------------------
    //GetUserRecommendData
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserRecommendData", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public EventResult GetUserRecommendData(string userKey, long userID) {
        object[] results = this.Invoke("GetUserRecommendData", new object[] {
                    userKey,
                    userID});
        return ((EventResult)(results[0]));
    }
    
    public System.IAsyncResult BeginGetUserRecommendData(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetUserRecommendData", new object[] {
                    userKey,
                    userID}, callback, asyncState);
    }
    
    public EventResult EndGetUserRecommendData(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((EventResult)(results[0]));
    }
    
    public void GetUserRecommendDataAsync(string userKey, long userID) {
        this.GetUserRecommendDataAsync(userKey, userID, null);
    }
    
    public void GetUserRecommendDataAsync(string userKey, long userID, object userState) {
        if ((this.GetUserRecommendDataOperationCompleted == null)) {
            this.GetUserRecommendDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserRecommendDataCompleted);
        }
        this.InvokeAsync("GetUserRecommendData", new object[] {
                    userKey,
                    userID}, this.GetUserRecommendDataOperationCompleted, userState);
    }
    
    private void OnGetUserRecommendDataCompleted(object arg) {
        if ((this.GetUserRecommendDataCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetUserRecommendDataCompleted(this, new GetUserRecommendDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    //------------------------------------------
    //InsertUserMountinData
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/InsertUserMountinData", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public EventResult InsertUserMountinData(string userKey, long userID, int userCharacter) {
        object[] results = this.Invoke("InsertUserMountinData", new object[] {
                    userKey,
                    userID,
                    userCharacter});
        return ((EventResult)(results[0]));
    }
    
    public System.IAsyncResult BeginInsertUserMountinData(string userKey, long userID, int userCharacter, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("InsertUserMountinData", new object[] {
                    userKey,
                    userID,
                    userCharacter}, callback, asyncState);
    }
    
    public EventResult EndInsertUserMountinData(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((EventResult)(results[0]));
    }
    
    public void InsertUserMountinDataAsync(string userKey, long userID, int userCharacter) {
        this.InsertUserMountinDataAsync(userKey, userID, userCharacter, null);
    }
    
    public void InsertUserMountinDataAsync(string userKey, long userID, int userCharacter, object userState) {
        if ((this.InsertUserMountinDataOperationCompleted == null)) {
            this.InsertUserMountinDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertUserMountinDataCompleted);
        }
        this.InvokeAsync("InsertUserMountinData", new object[] {
                    userKey,
                    userID,
                    userCharacter}, this.InsertUserMountinDataOperationCompleted, userState);
    }
    
    private void OnInsertUserMountinDataCompleted(object arg) {
        if ((this.InsertUserMountinDataCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.InsertUserMountinDataCompleted(this, new InsertUserMountinDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    //------------------------------------------
    //UpdateUserMountinData
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateUserMountinData", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public EventResult UpdateUserMountinData(string userKey, long userID, int userCharacter) {
        object[] results = this.Invoke("UpdateUserMountinData", new object[] {
                    userKey,
                    userID,
                    userCharacter});
        return ((EventResult)(results[0]));
    }
    
    public System.IAsyncResult BeginUpdateUserMountinData(string userKey, long userID, int userCharacter, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UpdateUserMountinData", new object[] {
                    userKey,
                    userID,
                    userCharacter}, callback, asyncState);
    }
    
    public EventResult EndUpdateUserMountinData(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((EventResult)(results[0]));
    }
    
    public void UpdateUserMountinDataAsync(string userKey, long userID, int userCharacter) {
        this.UpdateUserMountinDataAsync(userKey, userID, userCharacter, null);
    }
    
    public void UpdateUserMountinDataAsync(string userKey, long userID, int userCharacter, object userState) {
        if ((this.UpdateUserMountinDataOperationCompleted == null)) {
            this.UpdateUserMountinDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserMountinDataCompleted);
        }
        this.InvokeAsync("UpdateUserMountinData", new object[] {
                    userKey,
                    userID,
                    userCharacter}, this.UpdateUserMountinDataOperationCompleted, userState);
    }
    
    private void OnUpdateUserMountinDataCompleted(object arg) {
        if ((this.UpdateUserMountinDataCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdateUserMountinDataCompleted(this, new UpdateUserMountinDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    //------------------------------------------
    //GetUserMountinDataOfUser
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserMountinDataOfUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public EventResult GetUserMountinDataOfUser(string userKey, long userID) {
        object[] results = this.Invoke("GetUserMountinDataOfUser", new object[] {
                    userKey,
                    userID});
        return ((EventResult)(results[0]));
    }
    
    public System.IAsyncResult BeginGetUserMountinDataOfUser(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetUserMountinDataOfUser", new object[] {
                    userKey,
                    userID}, callback, asyncState);
    }
    
    public EventResult EndGetUserMountinDataOfUser(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((EventResult)(results[0]));
    }
    
    public void GetUserMountinDataOfUserAsync(string userKey, long userID) {
        this.GetUserMountinDataOfUserAsync(userKey, userID, null);
    }
    
    public void GetUserMountinDataOfUserAsync(string userKey, long userID, object userState) {
        if ((this.GetUserMountinDataOfUserOperationCompleted == null)) {
            this.GetUserMountinDataOfUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserMountinDataOfUserCompleted);
        }
        this.InvokeAsync("GetUserMountinDataOfUser", new object[] {
                    userKey,
                    userID}, this.GetUserMountinDataOfUserOperationCompleted, userState);
    }
    
    private void OnGetUserMountinDataOfUserCompleted(object arg) {
        if ((this.GetUserMountinDataOfUserCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetUserMountinDataOfUserCompleted(this, new GetUserMountinDataOfUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    //------------------------------------------
    //GetUserMountinHighRanker
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/GetUserMountinHighRanker", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public System.Data.DataSet GetUserMountinHighRanker(string userKey, long userID) {
        object[] results = this.Invoke("GetUserMountinHighRanker", new object[] {
                    userKey,
                    userID});
        return ((System.Data.DataSet)(results[0]));
    }
    
    public System.IAsyncResult BeginGetUserMountinHighRanker(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("GetUserMountinHighRanker", new object[] {
                    userKey,
                    userID}, callback, asyncState);
    }
    
    public System.Data.DataSet EndGetUserMountinHighRanker(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((System.Data.DataSet)(results[0]));
    }
    
    public void GetUserMountinHighRankerAsync(string userKey, long userID) {
        this.GetUserMountinHighRankerAsync(userKey, userID, null);
    }
    
    public void GetUserMountinHighRankerAsync(string userKey, long userID, object userState) {
        if ((this.GetUserMountinHighRankerOperationCompleted == null)) {
            this.GetUserMountinHighRankerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserMountinHighRankerCompleted);
        }
        this.InvokeAsync("GetUserMountinHighRanker", new object[] {
                    userKey,
                    userID}, this.GetUserMountinHighRankerOperationCompleted, userState);
    }
    
    private void OnGetUserMountinHighRankerCompleted(object arg) {
        if ((this.GetUserMountinHighRankerCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.GetUserMountinHighRankerCompleted(this, new GetUserMountinHighRankerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    //------------------------------------------
    //UpdateMountinEventNoteByUser
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/UpdateMountinEventNoteByUser", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public EventResult UpdateMountinEventNoteByUser(string userKey, long userID, string eventNote) {
        object[] results = this.Invoke("UpdateMountinEventNoteByUser", new object[] {
                    userKey,
                    userID,
                    eventNote});
        return ((EventResult)(results[0]));
    }
    
    public System.IAsyncResult BeginUpdateMountinEventNoteByUser(string userKey, long userID, string eventNote, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UpdateMountinEventNoteByUser", new object[] {
                    userKey,
                    userID,
                    eventNote}, callback, asyncState);
    }
    
    public EventResult EndUpdateMountinEventNoteByUser(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((EventResult)(results[0]));
    }
    
    public void UpdateMountinEventNoteByUserAsync(string userKey, long userID, string eventNote) {
        this.UpdateMountinEventNoteByUserAsync(userKey, userID, eventNote, null);
    }
    
    public void UpdateMountinEventNoteByUserAsync(string userKey, long userID, string eventNote, object userState) {
        if ((this.UpdateMountinEventNoteByUserOperationCompleted == null)) {
            this.UpdateMountinEventNoteByUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateMountinEventNoteByUserCompleted);
        }
        this.InvokeAsync("UpdateMountinEventNoteByUser", new object[] {
                    userKey,
                    userID,
                    eventNote}, this.UpdateMountinEventNoteByUserOperationCompleted, userState);
    }
    
    private void OnUpdateMountinEventNoteByUserCompleted(object arg) {
        if ((this.UpdateMountinEventNoteByUserCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdateMountinEventNoteByUserCompleted(this, new UpdateMountinEventNoteByUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    //------------------------------------------
    //RanDomDefaultUserDeck
    //------------------------------------------
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://dornelin.net/RanDomDefaultUserDeck", RequestNamespace="http://dornelin.net/", ResponseNamespace="http://dornelin.net/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public EventResult RanDomDefaultUserDeck(string userKey, long userID) {
        object[] results = this.Invoke("RanDomDefaultUserDeck", new object[] {
                    userKey,
                    userID});
        return ((EventResult)(results[0]));
    }
    
    public System.IAsyncResult BeginRanDomDefaultUserDeck(string userKey, long userID, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("RanDomDefaultUserDeck", new object[] {
                    userKey,
                    userID}, callback, asyncState);
    }
    
    public EventResult EndRanDomDefaultUserDeck(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((EventResult)(results[0]));
    }
    
    public void RanDomDefaultUserDeckAsync(string userKey, long userID) {
        this.RanDomDefaultUserDeckAsync(userKey, userID, null);
    }
    
    public void RanDomDefaultUserDeckAsync(string userKey, long userID, object userState) {
        if ((this.RanDomDefaultUserDeckOperationCompleted == null)) {
            this.RanDomDefaultUserDeckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRanDomDefaultUserDeckCompleted);
        }
        this.InvokeAsync("RanDomDefaultUserDeck", new object[] {
                    userKey,
                    userID}, this.RanDomDefaultUserDeckOperationCompleted, userState);
    }
    
    private void OnRanDomDefaultUserDeckCompleted(object arg) {
        if ((this.RanDomDefaultUserDeckCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RanDomDefaultUserDeckCompleted(this, new RanDomDefaultUserDeckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dornelin.net/")]
    public class EventResult {
        
        private string requestMethodField;
        
        private int resultCodeField;
        
        private string resultReferenceField;
        
        private bool checkEventField;
        
        private System.DateTime requestTimeField;
        
        private System.DateTime responseTimeField;
        
        public string RequestMethod {
            get {
                return this.requestMethodField;
            }
            set {
                this.requestMethodField = value;
            }
        }
        
        public int ResultCode {
            get {
                return this.resultCodeField;
            }
            set {
                this.resultCodeField = value;
            }
        }
        
        public string ResultReference {
            get {
                return this.resultReferenceField;
            }
            set {
                this.resultReferenceField = value;
            }
        }
        
        public bool CheckEvent {
            get {
                return this.checkEventField;
            }
            set {
                this.checkEventField = value;
            }
        }
        
        public System.DateTime RequestTime {
            get {
                return this.requestTimeField;
            }
            set {
                this.requestTimeField = value;
            }
        }
        
        public System.DateTime ResponseTime {
            get {
                return this.responseTimeField;
            }
            set {
                this.responseTimeField = value;
            }
        }
    }

    public class GetUserSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EventResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EventResult)(this.results[0]));
            }
        }
    }
    
    public class CheckUserSessionByDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckUserSessionByDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EventResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EventResult)(this.results[0]));
            }
        }
    }
    
    public class CheckUserSessionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckUserSessionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EventResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EventResult)(this.results[0]));
            }
        }
    }
    
    public class UpdateUsersGiftBoxCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateUsersGiftBoxCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EventResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EventResult)(this.results[0]));
            }
        }
    }
    
    public class CheckMiniIconByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CheckMiniIconByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Data.DataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
    }
    
    public class UpdateMiniIconByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateMiniIconByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EventResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EventResult)(this.results[0]));
            }
        }
    }
    
    public class ApplyBasicValueByUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ApplyBasicValueByUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EventResult Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EventResult)(this.results[0]));
            }
        }
    }
}
