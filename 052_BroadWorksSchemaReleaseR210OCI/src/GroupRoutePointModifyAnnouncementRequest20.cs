namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointModifyAnnouncementRequest20 : OCIRequest {
        
        private string serviceUserIdField;
        
        private CallCenterMediaOnHoldSourceModify20 mediaOnHoldSourceField;
        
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
        public CallCenterMediaOnHoldSourceModify20 mediaOnHoldSource {
            get {
                return this.mediaOnHoldSourceField;
            }
            set {
                this.mediaOnHoldSourceField = value;
            }
        }
    }
}
