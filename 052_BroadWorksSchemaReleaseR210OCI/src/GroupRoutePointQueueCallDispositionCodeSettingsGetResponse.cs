namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    # pragma warning disable 1591

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointQueueCallDispositionCodeSettingsGetResponse : OCIDataResponse
    {

        private bool enableCallDispositionCodesField;

        private bool includeOrganizationCodesField;

        private bool forceUseOfCallDispositionCodesField;

        private CallDispositionCodeWithLevel defaultCallDispositionCodeField;

        public bool enableCallDispositionCodes
        {
            get
            {
                return this.enableCallDispositionCodesField;
            }
            set
            {
                this.enableCallDispositionCodesField = value;
            }
        }

        public bool includeOrganizationCodes
        {
            get
            {
                return this.includeOrganizationCodesField;
            }
            set
            {
                this.includeOrganizationCodesField = value;
            }
        }

        public bool forceUseOfCallDispositionCodes
        {
            get
            {
                return this.forceUseOfCallDispositionCodesField;
            }
            set
            {
                this.forceUseOfCallDispositionCodesField = value;
            }
        }

        public CallDispositionCodeWithLevel defaultCallDispositionCode
        {
            get
            {
                return this.defaultCallDispositionCodeField;
            }
            set
            {
                this.defaultCallDispositionCodeField = value;
            }
        }
    }

    # pragma warning restore 1591
}
