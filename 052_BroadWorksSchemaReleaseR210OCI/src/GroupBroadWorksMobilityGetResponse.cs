namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to GroupBroadWorksMobilityGetRequest.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupBroadWorksMobilityGetResponse : OCIDataResponse
    {
        private BroadWorksMobilityGroupSettingLevel useSettingLevelField;
        private bool enableLocationServicesField;
        private bool enableMSRNLookupField;
        private bool enableMobileStateCheckingField;
        private bool denyCallOriginationsField;
        private bool denyCallTerminationsField;
        public BroadWorksMobilityGroupSettingLevel useSettingLevel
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
        public bool enableLocationServices
        {
            get
            {
                return enableLocationServicesField;
            }
            set
            {
                enableLocationServicesField = value;
            }
        }
        public bool enableMSRNLookup
        {
            get
            {
                return enableMSRNLookupField;
            }
            set
            {
                enableMSRNLookupField = value;
            }
        }
        public bool enableMobileStateChecking
        {
            get
            {
                return enableMobileStateCheckingField;
            }
            set
            {
                enableMobileStateCheckingField = value;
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
