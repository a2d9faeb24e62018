namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to UserBroadWorksAnywhereGetRequest16sp2.
    /// </summary>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksAnywhereGetResponse16sp2 : OCIDataResponse
    {
        private bool alertAllLocationsForClickToDialCallsField;
        private bool alertAllLocationsForGroupPagingCallsField;
        private OCITable phoneNumberTableField;
        public bool alertAllLocationsForClickToDialCalls
        {
            get
            {
                return alertAllLocationsForClickToDialCallsField;
            }
            set
            {
                alertAllLocationsForClickToDialCallsField = value;
            }
        }
        public bool alertAllLocationsForGroupPagingCalls
        {
            get
            {
                return alertAllLocationsForGroupPagingCallsField;
            }
            set
            {
                alertAllLocationsForGroupPagingCallsField = value;
            }
        }
        public OCITable phoneNumberTable
        {
            get
            {
                return phoneNumberTableField;
            }
            set
            {
                phoneNumberTableField = value;
            }
        }
    }
}
