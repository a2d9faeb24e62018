namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemLicensingGetSystemLicenseListResponse21 : OCIDataResponse {
        
        private SystemLicenseType21[] licenseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("license")]
        public SystemLicenseType21[] license {
            get {
                return this.licenseField;
            }
            set {
                this.licenseField = value;
            }
        }
    }
}
