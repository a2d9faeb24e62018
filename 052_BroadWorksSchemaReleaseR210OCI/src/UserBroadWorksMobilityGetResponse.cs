namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to UserBroadWorksMobilityGetRequest.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksMobilityGetResponse : OCIDataResponse
    {
        private bool isActiveField;
        private BroadWorksMobilityPhoneToRing phonesToRingField;
        private string mobilePhoneNumberField;
        private bool alertClickToDialCallsField;
        private bool alertGroupPagingCallsField;
        private bool enableDiversionInhibitorField;
        private bool requireAnswerConfirmationField;
        private bool broadworksCallControlField;
        private BroadWorksMobilityUserSettingLevel useSettingLevelField;
        private bool denyCallOriginationsField;
        private bool denyCallTerminationsField;
        public bool isActive
        {
            get
            {
                return isActiveField;
            }
            set
            {
                isActiveField = value;
            }
        }
        public BroadWorksMobilityPhoneToRing phonesToRing
        {
            get
            {
                return phonesToRingField;
            }
            set
            {
                phonesToRingField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string mobilePhoneNumber
        {
            get
            {
                return mobilePhoneNumberField;
            }
            set
            {
                mobilePhoneNumberField = value;
            }
        }
        public bool alertClickToDialCalls
        {
            get
            {
                return alertClickToDialCallsField;
            }
            set
            {
                alertClickToDialCallsField = value;
            }
        }
        public bool alertGroupPagingCalls
        {
            get
            {
                return alertGroupPagingCallsField;
            }
            set
            {
                alertGroupPagingCallsField = value;
            }
        }
        public bool enableDiversionInhibitor
        {
            get
            {
                return enableDiversionInhibitorField;
            }
            set
            {
                enableDiversionInhibitorField = value;
            }
        }
        public bool requireAnswerConfirmation
        {
            get
            {
                return requireAnswerConfirmationField;
            }
            set
            {
                requireAnswerConfirmationField = value;
            }
        }
        public bool broadworksCallControl
        {
            get
            {
                return broadworksCallControlField;
            }
            set
            {
                broadworksCallControlField = value;
            }
        }
        public BroadWorksMobilityUserSettingLevel useSettingLevel
        {
            get
            {
                return useSettingLevelField;
            }
            set
            {
                useSettingLevelField = value;
            }
        }
        public bool denyCallOriginations
        {
            get
            {
                return denyCallOriginationsField;
            }
            set
            {
                denyCallOriginationsField = value;
            }
        }
        public bool denyCallTerminations
        {
            get
            {
                return denyCallTerminationsField;
            }
            set
            {
                denyCallTerminationsField = value;
            }
        }
    }
}
