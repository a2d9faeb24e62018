namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    /// <summary>
    /// Response the GroupGroupPagingGetInstanceRequest17sp3.
    /// Contains profile information for the Group Paging service.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupGroupPagingGetInstanceResponse17sp3 : OCIDataResponse {
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private int confirmationToneTimeoutSecondsField;
        
        private bool deliverOriginatorCLIDInsteadField;
        
        private string originatorCLIDPrefixField;

        /// <remarks/>
        public ServiceInstanceReadProfile17 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        public int confirmationToneTimeoutSeconds {
            get {
                return this.confirmationToneTimeoutSecondsField;
            }
            set {
                this.confirmationToneTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool deliverOriginatorCLIDInstead {
            get {
                return this.deliverOriginatorCLIDInsteadField;
            }
            set {
                this.deliverOriginatorCLIDInsteadField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string originatorCLIDPrefix {
            get {
                return this.originatorCLIDPrefixField;
            }
            set {
                this.originatorCLIDPrefixField = value;
            }
        }
    }
}
