namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    # pragma warning disable 1591

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointGetDNISListResponse : OCIDataResponse
    {

        private bool displayDNISNumberField;

        private bool displayDNISNameField;

        private OCITable dnisTableField;

        public bool displayDNISNumber
        {
            get
            {
                return this.displayDNISNumberField;
            }
            set
            {
                this.displayDNISNumberField = value;
            }
        }

        public bool displayDNISName
        {
            get
            {
                return this.displayDNISNameField;
            }
            set
            {
                this.displayDNISNameField = value;
            }
        }

        public OCITable dnisTable
        {
            get
            {
                return this.dnisTableField;
            }
            set
            {
                this.dnisTableField = value;
            }
        }
    }

    # pragma warning restore 1591
}
