namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserEnhancedCallLogsGetListRequest17sp4 : OCIRequest {
        
        private string userIdField;
        
        private EnhancedCallLogsCallLogsRequestType callLogTypeField;
        
        private bool callLogTypeFieldSpecified;
        
        private EnhancedCallLogsTimeRange dateTimeRangeField;
        
        private EnhancedCallLogsNumberFilter numberFilterField;
        
        private EnhancedCallLogsRedirectedNumberFilter redirectedNumberFilterField;
        
        private EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilterField;
        
        private EnhancedCallLogsSubscriberType subscriberTypeField;
        
        private bool subscriberTypeFieldSpecified;
        
        private ResponsePagingControl responsePagingControlField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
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
        
        public EnhancedCallLogsRedirectedNumberFilter redirectedNumberFilter {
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
        
        public EnhancedCallLogsSubscriberType subscriberType {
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
        
        public ResponsePagingControl responsePagingControl {
            get {
                return this.responsePagingControlField;
            }
            set {
                this.responsePagingControlField = value;
            }
        }
    }
}
