namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///The system call type mappings are used to identify the country codes,
    ///area codes and zones based on the digits in telephone numbers. The
    ///fundamental structure is a map that maps the initial digits in
    ///a telephone number to a call type. Example call types are national,
    ///international, pager, toll-free, and local
    ///
    ///Request to delete the system call type mapping for the specified
    ///call type.
    ///The response is either a SuccessResponse or an ErrorResponse.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallTypeDeleteMappingRequest : OCIRequest {
        
        private string countryCodeField;
        
        private string digitMapField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="NMTOKEN")]
        public string countryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string digitMap {
            get {
                return this.digitMapField;
            }
            set {
                this.digitMapField = value;
            }
        }
    }
}
