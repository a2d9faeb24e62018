namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseSessionAdmissionControlGetAvailableDeviceListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaDeviceName[] searchCriteriaDeviceNameField;
        
        private SearchCriteriaDeviceMACAddress[] searchCriteriaDeviceMACAddressField;
        
        private SearchCriteriaDeviceNetAddress[] searchCriteriaDeviceNetAddressField;
        
        private SearchCriteriaGroupId[] searchCriteriaGroupIdField;
        
        private SearchCriteriaExactDeviceType searchCriteriaExactDeviceTypeField;
        
        private SearchCriteriaExactDeviceLevel searchCriteriaExactDeviceLevelField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        public int responseSizeLimit {
            get {
                return this.responseSizeLimitField;
            }
            set {
                this.responseSizeLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified {
            get {
                return this.responseSizeLimitFieldSpecified;
            }
            set {
                this.responseSizeLimitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceName")]
        public SearchCriteriaDeviceName[] searchCriteriaDeviceName {
            get {
                return this.searchCriteriaDeviceNameField;
            }
            set {
                this.searchCriteriaDeviceNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceMACAddress")]
        public SearchCriteriaDeviceMACAddress[] searchCriteriaDeviceMACAddress {
            get {
                return this.searchCriteriaDeviceMACAddressField;
            }
            set {
                this.searchCriteriaDeviceMACAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceNetAddress")]
        public SearchCriteriaDeviceNetAddress[] searchCriteriaDeviceNetAddress {
            get {
                return this.searchCriteriaDeviceNetAddressField;
            }
            set {
                this.searchCriteriaDeviceNetAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaGroupId")]
        public SearchCriteriaGroupId[] searchCriteriaGroupId {
            get {
                return this.searchCriteriaGroupIdField;
            }
            set {
                this.searchCriteriaGroupIdField = value;
            }
        }
        
        public SearchCriteriaExactDeviceType searchCriteriaExactDeviceType {
            get {
                return this.searchCriteriaExactDeviceTypeField;
            }
            set {
                this.searchCriteriaExactDeviceTypeField = value;
            }
        }
        
        public SearchCriteriaExactDeviceLevel searchCriteriaExactDeviceLevel {
            get {
                return this.searchCriteriaExactDeviceLevelField;
            }
            set {
                this.searchCriteriaExactDeviceLevelField = value;
            }
        }
    }
}
