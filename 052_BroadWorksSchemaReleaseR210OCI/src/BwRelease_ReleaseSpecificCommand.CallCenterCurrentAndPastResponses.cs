namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseCallCenterCurrentAndPastDNISGetListResponse : OCIDataResponse {
        
        private string[] nameField;
        
        private string[] deletedNameField;
        public EnterpriseCallCenterCurrentAndPastDNISGetListResponse() {
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("name", DataType="token")]
        public string[] name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deletedName", DataType="token")]
        public string[] deletedName {
            get {
                return this.deletedNameField;
            }
            set {
                this.deletedNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseCallCenterCurrentAndPastCallCenterGetListResponse : OCIDataResponse {
        
        private string[] serviceUserIdField;
        
        private string[] deletedServiceUserIdField;
        public EnterpriseCallCenterCurrentAndPastCallCenterGetListResponse() {
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("serviceUserId", DataType="token")]
        public string[] serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
    
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("deletedServiceUserId", DataType="token")]
        public string[] deletedServiceUserId {
            get {
                return this.deletedServiceUserIdField;
            }
            set {
                this.deletedServiceUserIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnterpriseCallCenterCurrentAndPastAgentGetListResponse : OCIDataResponse {
        
        private OCITable agentUserTableField;
        
        private OCITable deletedAgentUserTableField;
        public EnterpriseCallCenterCurrentAndPastAgentGetListResponse() {
        }
        /// <remarks/>
        public OCITable agentUserTable {
            get {
                return this.agentUserTableField;
            }
            set {
                this.agentUserTableField = value;
            }
        }
    
        /// <remarks/>
        public OCITable deletedAgentUserTable {
            get {
                return this.deletedAgentUserTableField;
            }
            set {
                this.deletedAgentUserTableField = value;
            }
        }
    }
    
}
