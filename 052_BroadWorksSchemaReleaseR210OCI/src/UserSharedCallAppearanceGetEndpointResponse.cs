namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSharedCallAppearanceGetEndpointResponse : OCIDataResponse
    {

        private bool isActiveField;

        private bool allowOriginationField;

        private bool allowTerminationField;

        /// <remarks/>
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        /// <remarks/>
        public bool allowOrigination
        {
            get
            {
                return this.allowOriginationField;
            }
            set
            {
                this.allowOriginationField = value;
            }
        }

        /// <remarks/>
        public bool allowTermination
        {
            get
            {
                return this.allowTerminationField;
            }
            set
            {
                this.allowTerminationField = value;
            }
        }
    }
}
