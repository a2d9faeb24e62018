namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemOutgoingCallingPlanGetResponse : OCIDataResponse
    {
        private bool directTransferScreeningField;

        public bool directTransferScreening
        {
            get
            {
                return this.directTransferScreeningField;
            }
            set
            {
                this.directTransferScreeningField = value;
            }
        }
    }
}
