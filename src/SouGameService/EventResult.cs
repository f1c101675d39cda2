namespace SouGameService {
    
    // Result record of the service's calls, the shape of the other services' EventResult.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class EventResult {
        
        private string requestMethodField;
        private int resultCodeField;
        private string resultReferenceField;
        private bool checkEventField;
        private System.DateTime requestTimeField;
        private System.DateTime responseTimeField;
        
        public string RequestMethod { get { return this.requestMethodField; } set { this.requestMethodField = value; } }
        public int ResultCode { get { return this.resultCodeField; } set { this.resultCodeField = value; } }
        public string ResultReference { get { return this.resultReferenceField; } set { this.resultReferenceField = value; } }
        public bool CheckEvent { get { return this.checkEventField; } set { this.checkEventField = value; } }
        public System.DateTime RequestTime { get { return this.requestTimeField; } set { this.requestTimeField = value; } }
        public System.DateTime ResponseTime { get { return this.responseTimeField; } set { this.responseTimeField = value; } }
    }
}
