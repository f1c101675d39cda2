namespace SOUResource {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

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

        public EventResult() {
        }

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
}
