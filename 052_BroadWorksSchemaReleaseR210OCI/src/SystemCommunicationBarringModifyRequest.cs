namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringModifyRequest : OCIRequest
    {

        private bool directTransferScreeningField;

        private bool directTransferScreeningFieldSpecified;

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directTransferScreeningSpecified
        {
            get
            {
                return this.directTransferScreeningFieldSpecified;
            }
            set
            {
                this.directTransferScreeningFieldSpecified = value;
            }
        }
    }
}
