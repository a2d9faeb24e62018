namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ServiceProviderDeviceManagementEventGetListRequest : OCIRequest
    {
        
        private string serviceProviderIdField;
        
        private DeviceManagementEventQueueType eventQueueTypeField;
        
        private bool eventQueueTypeFieldSpecified;
        
        private int responseSizeLimitField;
        
        private bool responseSizeLimitFieldSpecified;
        
        private SearchCriteriaExactDeviceManagementEventStatusInProgressOrPending searchCriteriaExactDeviceManagementEventStatusInProgressOrPendingField;
        
        private SearchCriteriaExactDeviceManagementEventStatusCompleted searchCriteriaExactDeviceManagementEventStatusCompletedField;
        
        private SearchCriteriaExactDeviceManagementEventAction searchCriteriaExactDeviceManagementEventActionField;
        
        private SearchCriteriaExactDeviceManagementEventLevel searchCriteriaExactDeviceManagementEventLevelField;
        
        private SearchCriteriaExactDeviceManagementEventType searchCriteriaExactDeviceManagementEventTypeField;
        
        private SearchCriteriaDeviceManagementEventAdditionalInfo[] searchCriteriaDeviceManagementEventAdditionalInfoField;
        
        private SearchCriteriaDeviceManagementEventLoginId[] searchCriteriaDeviceManagementEventLoginIdField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        /// <remarks/>
        public DeviceManagementEventQueueType eventQueueType {
            get {
                return this.eventQueueTypeField;
            }
            set {
                this.eventQueueTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventQueueTypeSpecified {
            get {
                return this.eventQueueTypeFieldSpecified;
            }
            set {
                this.eventQueueTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int responseSizeLimit {
            get {
                return this.responseSizeLimitField;
            }
            set {
                this.responseSizeLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified {
            get {
                return this.responseSizeLimitFieldSpecified;
            }
            set {
                this.responseSizeLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactDeviceManagementEventStatusInProgressOrPending searchCriteriaExactDeviceManagementEventStatusInProgressOrPending {
            get {
                return this.searchCriteriaExactDeviceManagementEventStatusInProgressOrPendingField;
            }
            set {
                this.searchCriteriaExactDeviceManagementEventStatusInProgressOrPendingField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactDeviceManagementEventStatusCompleted searchCriteriaExactDeviceManagementEventStatusCompleted {
            get {
                return this.searchCriteriaExactDeviceManagementEventStatusCompletedField;
            }
            set {
                this.searchCriteriaExactDeviceManagementEventStatusCompletedField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactDeviceManagementEventAction searchCriteriaExactDeviceManagementEventAction {
            get {
                return this.searchCriteriaExactDeviceManagementEventActionField;
            }
            set {
                this.searchCriteriaExactDeviceManagementEventActionField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactDeviceManagementEventLevel searchCriteriaExactDeviceManagementEventLevel {
            get {
                return this.searchCriteriaExactDeviceManagementEventLevelField;
            }
            set {
                this.searchCriteriaExactDeviceManagementEventLevelField = value;
            }
        }
        
        /// <remarks/>
        public SearchCriteriaExactDeviceManagementEventType searchCriteriaExactDeviceManagementEventType {
            get {
                return this.searchCriteriaExactDeviceManagementEventTypeField;
            }
            set {
                this.searchCriteriaExactDeviceManagementEventTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceManagementEventAdditionalInfo")]
        public SearchCriteriaDeviceManagementEventAdditionalInfo[] searchCriteriaDeviceManagementEventAdditionalInfo {
            get {
                return this.searchCriteriaDeviceManagementEventAdditionalInfoField;
            }
            set {
                this.searchCriteriaDeviceManagementEventAdditionalInfoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceManagementEventLoginId")]
        public SearchCriteriaDeviceManagementEventLoginId[] searchCriteriaDeviceManagementEventLoginId {
            get {
                return this.searchCriteriaDeviceManagementEventLoginIdField;
            }
            set {
                this.searchCriteriaDeviceManagementEventLoginIdField = value;
            }
        }
    }
}
