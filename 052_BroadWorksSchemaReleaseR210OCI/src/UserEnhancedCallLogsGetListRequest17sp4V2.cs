namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserEnhancedCallLogsGetListRequest17sp4V2 : OCIRequest
    {
        private string userIdField;

        private EnhancedCallLogsCallLogsRequestType callLogTypeField;

        private bool callLogTypeFieldSpecified;

        private EnhancedCallLogsTimeRange dateTimeRangeField;

        private EnhancedCallLogsNumberFilter numberFilterField;

        private EnhancedCallLogsRedirectedNumberFilter redirectedNumberFilterField;

        private EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilterField;

        private EnhancedCallLogsCallAuthorizationCodeFilter callAuthorizationCodeFilterField;

        private EnhancedCallLogsSubscriberType subscriberTypeField;

        private bool subscriberTypeFieldSpecified;

        private ResponsePagingControl responsePagingControlField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }

        /// <remarks/>
        public EnhancedCallLogsCallLogsRequestType callLogType
        {
            get
            {
                return this.callLogTypeField;
            }
            set
            {
                this.callLogTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool callLogTypeSpecified
        {
            get
            {
                return this.callLogTypeFieldSpecified;
            }
            set
            {
                this.callLogTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public EnhancedCallLogsTimeRange dateTimeRange
        {
            get
            {
                return this.dateTimeRangeField;
            }
            set
            {
                this.dateTimeRangeField = value;
            }
        }

        /// <remarks/>
        public EnhancedCallLogsNumberFilter numberFilter
        {
            get
            {
                return this.numberFilterField;
            }
            set
            {
                this.numberFilterField = value;
            }
        }

        /// <remarks/>
        public EnhancedCallLogsRedirectedNumberFilter redirectedNumberFilter
        {
            get
            {
                return this.redirectedNumberFilterField;
            }
            set
            {
                this.redirectedNumberFilterField = value;
            }
        }

        /// <remarks/>
        public EnhancedCallLogsAccountAuthorizationCodeFilter accountAuthorizationCodeFilter
        {
            get
            {
                return this.accountAuthorizationCodeFilterField;
            }
            set
            {
                this.accountAuthorizationCodeFilterField = value;
            }
        }

        /// <remarks/>
        public EnhancedCallLogsCallAuthorizationCodeFilter callAuthorizationCodeFilter
        {
            get
            {
                return this.callAuthorizationCodeFilterField;
            }
            set
            {
                this.callAuthorizationCodeFilterField = value;
            }
        }

        /// <remarks/>
        public EnhancedCallLogsSubscriberType subscriberType
        {
            get
            {
                return this.subscriberTypeField;
            }
            set
            {
                this.subscriberTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool subscriberTypeSpecified
        {
            get
            {
                return this.subscriberTypeFieldSpecified;
            }
            set
            {
                this.subscriberTypeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public ResponsePagingControl responsePagingControl
        {
            get
            {
                return this.responsePagingControlField;
            }
            set
            {
                this.responsePagingControlField = value;
            }
        }
    }
}
