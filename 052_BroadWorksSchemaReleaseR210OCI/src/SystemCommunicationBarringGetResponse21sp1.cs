namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <summary>
    /// Response to SystemCommunicationBarringGetRequest21sp1.
    ///         Contains the system communication barring settings.
    ///         
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCommunicationBarringGetResponse21sp1 : OCIDataResponse
    {
        private bool directTransferScreeningField;
        
        private bool vmCallbackScreeningField;
        
        /// <remarks>
        /// Control whether direct supervised transfer calls should be subjected to destination monitoring.
        /// </remarks>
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
        
        /// <remarks>
        /// Control whether voice messaging callback calls should be subjected to destination monitoring.
        /// </remarks>
        public bool vmCallbackScreening
        {
            get
            {
                return this.vmCallbackScreeningField;
            }
            set
            {
                this.vmCallbackScreeningField = value;
            }
        }
    }
}
