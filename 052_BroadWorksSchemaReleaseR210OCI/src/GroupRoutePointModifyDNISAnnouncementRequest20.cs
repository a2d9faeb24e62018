namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointModifyDNISAnnouncementRequest20 : OCIRequest {
        
        private DNISKey dnisKeyField;
        
        private CallCenterMediaOnHoldSourceModify20 mediaOnHoldSourceField;
        
        /// <remarks/>
        public DNISKey dnisKey {
            get {
                return this.dnisKeyField;
            }
            set {
                this.dnisKeyField = value;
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
