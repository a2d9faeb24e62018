namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    using System;


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseEnhancedCallLogsGetListRequest : OCIRequest {
        
        private string serviceProviderIdField;
        
        private EnhancedCallLogsCallLogsRequestType callLogTypeField;
        
        private bool callLogTypeFieldSpecified;

        private object[] itemsField;
        
        private EnhancedCallLogsTimeRange dateTimeRangeField;
        
        private EnhancedCallLogsNumberFilter numberFilterField;
        
        private EnhancedCallLogsRedirectedNumberFilter redirectedNumberFilterField;
        
        private EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilterField;
        
        private EnhancedCallLogsSubscriberType subscriberTypeField;
        
        private bool subscriberTypeFieldSpecified;
        
        private EnhancedCallLogsResponsePagingControl responsePagingControlField;
        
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
        public EnhancedCallLogsCallLogsRequestType callLogType {
            get {
                return this.callLogTypeField;
            }
            set {
                this.callLogTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLogTypeSpecified {
            get {
                return this.callLogTypeFieldSpecified;
            }
            set {
                this.callLogTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("groupId", typeof(string), DataType="token")]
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
        
        /// <remarks/>
        public EnhancedCallLogsTimeRange dateTimeRange {
            get {
                return this.dateTimeRangeField;
            }
            set {
                this.dateTimeRangeField = value;
            }
        }
        
        /// <remarks/>
        public EnhancedCallLogsNumberFilter numberFilter {
            get {
                return this.numberFilterField;
            }
            set {
                this.numberFilterField = value;
            }
        }
        
        /// <remarks/>
        public EnhancedCallLogsRedirectedNumberFilter redirectedNumberFilter {
            get {
                return this.redirectedNumberFilterField;
            }
            set {
                this.redirectedNumberFilterField = value;
            }
        }
        
        /// <remarks/>
        public EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilter {
            get {
                return this.accountAuthorizationCodeFilterField;
            }
            set {
                this.accountAuthorizationCodeFilterField = value;
            }
        }
        
        /// <remarks/>
        public EnhancedCallLogsSubscriberType subscriberType {
            get {
                return this.subscriberTypeField;
            }
            set {
                this.subscriberTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subscriberTypeSpecified {
            get {
                return this.subscriberTypeFieldSpecified;
            }
            set {
                this.subscriberTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
