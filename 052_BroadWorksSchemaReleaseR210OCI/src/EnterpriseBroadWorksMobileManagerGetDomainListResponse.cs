namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EnterpriseBroadWorksMobileManagerGetDomainListResponse : OCIDataResponse {
        
        private string[] domainNameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("domainName", DataType="token")]
        public string[] domainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
    }
}
