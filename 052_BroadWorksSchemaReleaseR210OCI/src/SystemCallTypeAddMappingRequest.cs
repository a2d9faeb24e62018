namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Request to add a system call type mapping for the specified call type.
    ///The response is either a SuccessResponse or an ErrorResponse.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallTypeAddMappingRequest : OCIRequest {
        
        private string countryCodeField;
        
        private string digitMapField;
        
        private SystemCallType callTypeField;
        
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
        
        /// <remarks/>
        public SystemCallType callType {
            get {
                return this.callTypeField;
            }
            set {
                this.callTypeField = value;
            }
        }
    }
}
