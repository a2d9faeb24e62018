namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupEnhancedCallLogsGetListRequest21sp1 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private EnhancedCallLogsCallLogsRequestType callLogTypeField;
        
        private bool callLogTypeFieldSpecified;
        
        private object[] itemsField;
        
        private EnhancedCallLogsTimeRange dateTimeRangeField;
        
        private EnhancedCallLogsNumberFilter numberFilterField;
        
        private EnhancedCallLogsRedirectedNumberFilter21sp1 redirectedNumberFilterField;
        
        private EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilterField;
        
        private EnhancedCallLogsCallAuthorizationCodeFilter callAuthorizationCodeFilterField;
        
        private EnhancedCallLogsSubscriberType20 subscriberTypeField;
        
        private bool subscriberTypeFieldSpecified;
        
        private EnhancedCallLogsResponsePagingControl responsePagingControlField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        public EnhancedCallLogsCallLogsRequestType callLogType {
            get {
                return this.callLogTypeField;
            }
            set {
                this.callLogTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLogTypeSpecified {
            get {
                return this.callLogTypeFieldSpecified;
            }
            set {
                this.callLogTypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("userDnRange", typeof(DNRange))]
        [System.Xml.Serialization.XmlElementAttribute("userExtensionRange", typeof(ExtensionRange17))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        public EnhancedCallLogsTimeRange dateTimeRange {
            get {
                return this.dateTimeRangeField;
            }
            set {
                this.dateTimeRangeField = value;
            }
        }
        
        public EnhancedCallLogsNumberFilter numberFilter {
            get {
                return this.numberFilterField;
            }
            set {
                this.numberFilterField = value;
            }
        }
        
        public EnhancedCallLogsRedirectedNumberFilter21sp1 redirectedNumberFilter {
            get {
                return this.redirectedNumberFilterField;
            }
            set {
                this.redirectedNumberFilterField = value;
            }
        }
        
        public EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilter {
            get {
                return this.accountAuthorizationCodeFilterField;
            }
            set {
                this.accountAuthorizationCodeFilterField = value;
            }
        }
        
        public EnhancedCallLogsCallAuthorizationCodeFilter callAuthorizationCodeFilter {
            get {
                return this.callAuthorizationCodeFilterField;
            }
            set {
                this.callAuthorizationCodeFilterField = value;
            }
        }
        
        public EnhancedCallLogsSubscriberType20 subscriberType {
            get {
                return this.subscriberTypeField;
            }
            set {
                this.subscriberTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subscriberTypeSpecified {
            get {
                return this.subscriberTypeFieldSpecified;
            }
            set {
                this.subscriberTypeFieldSpecified = value;
            }
        }
        
        public EnhancedCallLogsResponsePagingControl responsePagingControl {
            get {
                return this.responsePagingControlField;
            }
            set {
                this.responsePagingControlField = value;
            }
        }
    }
}
