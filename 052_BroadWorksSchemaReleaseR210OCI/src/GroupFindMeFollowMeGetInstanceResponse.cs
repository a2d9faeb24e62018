namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupFindMeFollowMeGetInstanceResponse : OCIDataResponse {
        
        private ServiceInstanceReadProfile17sp4 serviceInstanceProfileField;
        
        private string networkClassOfServiceField;
        
        /// <remarks/>
        public ServiceInstanceReadProfile17sp4 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
    }
}
