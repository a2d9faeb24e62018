namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPAddACLEntryRequest14sp2 : OCIRequest {
        private string netAddressField;
        
        private SIPACLTransportProtocol transportProtocolField;
        
        private string descriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }

        /// <remarks/>
        public SIPACLTransportProtocol transportProtocol {
            get {
                return this.transportProtocolField;
            }
            set {
                this.transportProtocolField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
}
