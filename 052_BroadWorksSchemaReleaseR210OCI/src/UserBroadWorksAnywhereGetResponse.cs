namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksAnywhereGetResponse : OCIDataResponse
    {
        private bool alertAllLocationsForClickToDialCallsField;
        private OCITable phoneNumberTableField;

        public bool alertAllLocationsForClickToDialCalls
        {
            get
            {
                return this.alertAllLocationsForClickToDialCallsField;
            }
            set
            {
                this.alertAllLocationsForClickToDialCallsField = value;
            }
        }

        public OCITable phoneNumberTable
        {
            get
            {
                return this.phoneNumberTableField;
            }
            set
            {
                this.phoneNumberTableField = value;
            }
        }
    }
}
