using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request the Group Call Center enhanced call logs report. The Call Center must have the Call Logging option set to enhanced when using this command to gather enhanced call log information. This request is only supported in AS mode.
    /// The response is either EnhancedCallLogsGetResponse22 or ErrorResponse.
    /// 
    /// The following elements are only used starting in AS release 16.0 MRO:
    /// numberFilter
    /// redirectedNumberFilter
    /// accountAuthorizationCodeFilter
    /// </summary>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class GroupEnhancedCallLogsGetListRequest : OCIRequest
    {
        private string serviceProviderIdField;
        private string groupIdField;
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

        /// <summary>
        /// An identifier for the Service Provider.
        /// </summary>
        [XmlElement(DataType = "token")]
        public string serviceProviderId
        {
            get
            {
                return this.serviceProviderIdField;
            }
            set
            {
                this.serviceProviderIdField = value;
            }
        }

        /// <summary>
        /// An identifier for the Group.
        /// </summary>
        [XmlElement(DataType = "token")]
        public string groupId
        {
            get
            {
                return this.groupIdField;
            }
            set
            {
                this.groupIdField = value;
            }
        }

        /// <summary>
        /// The type of call logs requested.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the callLogType property is specified.
        /// </summary>
        [XmlIgnore]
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

        /// <summary>
        /// A sequence of user DN ranges to match or extension range to match. The maximum number of DNs that can be specified when querying the report is 10. The maximum number of extensions that can be specified when querying the report is 10.
        /// </summary>
        [XmlElement("userDnRange", typeof(DNRange))]
        [XmlElement("userExtensionRange", typeof(ExtensionRange17))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// A range bounded by a start time and an end time in between which the user call logs are to be collected. For instance, if start time is 9:00 AM 10-July-2005, and end time is 9:00 AM 12-July-2005, then the report will be collected for all the Hunt Group calls ending in this time after the status has been set to Complete in the Application Server database. The Date and Time format requires the specification to use 24 hour time.  The start time must be before the end time.  Both the start time and end time have a maximum number of 40 characters.  An example is: 2005-07-09:09:00:23, which means July 9, 2005 9:00 AM and 23 seconds. All fields must be present in the date time string.
        /// </summary>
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

        /// <summary>
        /// The list of numbers to exclude or include in the report.
        /// </summary>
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

        /// <summary>
        /// A list of numbers to exclude or include in the report for  numbers that were redirected to multiple destinations as part of priority alert selective redirection, mobility or execuative/assistant selective redirection.
        /// </summary>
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

        /// <summary>
        /// A string to include or exclude calls associated with an account authorization code.
        /// </summary>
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

        /// <summary>
        /// This filter selects calls associated with a specific mobile subscriber.
        /// </summary>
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

        /// <summary>
        /// Gets or sets a value indicating whether the subscriberType property is specified.
        /// </summary>
        [XmlIgnore]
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

        /// <summary>
        /// Response size and sort control.
        /// </summary>
        public EnhancedCallLogsResponsePagingControl responsePagingControl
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
