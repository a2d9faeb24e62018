namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterModifySupervisorListRequest16 : OCIRequest {
        
        private string serviceUserIdField;
        
        private string[] supervisorUserIdListField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("userId", DataType="token", IsNullable=false)]
        public string[] supervisorUserIdList {
            get {
                return this.supervisorUserIdListField;
            }
            set {
                this.supervisorUserIdListField = value;
            }
        }
    }
}
