namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSharedCallAppearanceGetResponse21sp1 : OCIDataResponse
    {

        private bool alertAllAppearancesForClickToDialCallsField;

        private bool alertAllAppearancesForGroupPagingCallsField;

        private int maxAppearancesField;

        private bool allowSCACallRetrieveField;

        private bool enableMultipleCallArrangementField;

        private bool multipleCallArrangementIsActiveField;

        private OCITable endpointTableField;

        private bool allowBridgingBetweenLocationsField;

        private SharedCallAppearanceBridgeWarningTone bridgeWarningToneField;

        private bool enableCallParkNotificationField;

        /// <remarks/>
        public bool alertAllAppearancesForClickToDialCalls
        {
            get
            {
                return this.alertAllAppearancesForClickToDialCallsField;
            }
            set
            {
                this.alertAllAppearancesForClickToDialCallsField = value;
            }
        }

        /// <remarks/>
        public bool alertAllAppearancesForGroupPagingCalls
        {
            get
            {
                return this.alertAllAppearancesForGroupPagingCallsField;
            }
            set
            {
                this.alertAllAppearancesForGroupPagingCallsField = value;
            }
        }

        /// <remarks/>
        public int maxAppearances
        {
            get
            {
                return this.maxAppearancesField;
            }
            set
            {
                this.maxAppearancesField = value;
            }
        }

        /// <remarks/>
        public bool allowSCACallRetrieve
        {
            get
            {
                return this.allowSCACallRetrieveField;
            }
            set
            {
                this.allowSCACallRetrieveField = value;
            }
        }

        /// <remarks/>
        public bool enableMultipleCallArrangement
        {
            get
            {
                return this.enableMultipleCallArrangementField;
            }
            set
            {
                this.enableMultipleCallArrangementField = value;
            }
        }

        /// <remarks/>
        public bool multipleCallArrangementIsActive
        {
            get
            {
                return this.multipleCallArrangementIsActiveField;
            }
            set
            {
                this.multipleCallArrangementIsActiveField = value;
            }
        }

        /// <remarks/>
        public OCITable endpointTable
        {
            get
            {
                return this.endpointTableField;
            }
            set
            {
                this.endpointTableField = value;
            }
        }

        /// <remarks/>
        public bool allowBridgingBetweenLocations
        {
            get
            {
                return this.allowBridgingBetweenLocationsField;
            }
            set
            {
                this.allowBridgingBetweenLocationsField = value;
            }
        }

        /// <remarks/>
        public SharedCallAppearanceBridgeWarningTone bridgeWarningTone
        {
            get
            {
                return this.bridgeWarningToneField;
            }
            set
            {
                this.bridgeWarningToneField = value;
            }
        }

        /// <remarks/>
        public bool enableCallParkNotification
        {
            get
            {
                return this.enableCallParkNotificationField;
            }
            set
            {
                this.enableCallParkNotificationField = value;
            }
        }
    }
}
