/*
 * Calls the game service synchronously over SOAP: each public method packs its arguments in
 * signature order, passes them with the operation name to the inherited Invoke, and casts the
 * first returned element to its reply type. The endpoint is fixed once, in the constructor, from
 * the shared server address setting, so a later change to that setting does not reach an existing
 * instance.
 */
namespace SouGameService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// SOAP proxy for the game service, with the calls SOUWebService makes (all blocking).
    /// Service namespace: http://tempuri.org/ (SOAPAction "http://tempuri.org/Op"); endpoint
    /// SOUW/SouGameService.asmx under the server address setting; every reply is in <OpResult>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SouGameServiceSoap", Namespace="http://tempuri.org/")]
    public class SouGameService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public SouGameService() {
            // Plain string concatenation: ServerUrl must end with a slash, or the path is joined
            // to it with no separator.
            this.Url = GameSettings.ServerUrl + "SOUW/SouGameService.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckServerState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult CheckServerState(string deviceID, string version) {
            // Invoke finds this method by the name given, so the string must equal the C# method
            // name; the array order must match the parameters, and a SOAP fault comes back as a
            // thrown SoapException.
            object[] results = this.Invoke("CheckServerState", new object[] {
                        deviceID,
                        version});
            // Element zero holds the return value; a null reply casts to null rather than
            // throwing.
            return ((EventResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckUserNickName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EventResult CheckUserNickName(string nickName) {
            object[] results = this.Invoke("CheckUserNickName", new object[] {
                        nickName});
            // One-argument call; the cast to EventResult fails with InvalidCastException only if
            // the reply is of another type.
            return ((EventResult)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckAttendenceReward", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CheckAttendenceReward() {
            // An operation with no parameters still passes an array, here an empty one, rather
            // than null.
            object[] results = this.Invoke("CheckAttendenceReward", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckShopItemList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CheckShopItemList(string userKey, long userID) {
            // userKey is sent first and userID second, matching the signature order that Invoke
            // relies on.
            object[] results = this.Invoke("CheckShopItemList", new object[] {
                        userKey,
                        userID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckSouNoticeData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet CheckSouNoticeData() {
            // Parameterless like CheckAttendenceReward, returning a DataSet taken from the first
            // reply element.
            object[] results = this.Invoke("CheckSouNoticeData", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
