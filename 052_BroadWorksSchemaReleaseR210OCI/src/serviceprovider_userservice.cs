#pragma warning disable 1591

namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderFeatureAccessCodeGetListResponse : OCIDataResponse {
        
        private FeatureAccessCodeEntry[] featureAccessCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute("featureAccessCode")]
        public FeatureAccessCodeEntry[] featureAccessCode {
            get {
                return this.featureAccessCodeField;
            }
            set {
                this.featureAccessCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderDomainGetAssignedListResponse : OCIDataResponse {
        
        private string serviceProviderDefaultDomainField;
        
        private string[] domainField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderDefaultDomain {
            get {
                return this.serviceProviderDefaultDomainField;
            }
            set {
                this.serviceProviderDefaultDomainField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("domain", DataType="token")]
        public string[] domain {
            get {
                return this.domainField;
            }
            set {
                this.domainField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderDnGetAvailableListResponse : OCIDataResponse {
        
        private string[] availableDnField;
        
        [System.Xml.Serialization.XmlElementAttribute("availableDn", DataType="token")]
        public string[] availableDn {
            get {
                return this.availableDnField;
            }
            set {
                this.availableDnField = value;
            }
        }
    }
}

#pragma warning restore 1591
