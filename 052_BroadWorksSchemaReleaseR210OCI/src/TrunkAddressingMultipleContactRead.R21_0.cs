namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TrunkAddressingMultipleContactRead {
        
        private TrunkGroupDeviceMultipleContactEndpointRead trunkGroupDeviceEndpointField;
        
        private string enterpriseTrunkNameField;
        
        private string alternateTrunkIdentityField;
        
        /// <remarks/>
        public TrunkGroupDeviceMultipleContactEndpointRead trunkGroupDeviceEndpoint {
            get {
                return this.trunkGroupDeviceEndpointField;
            }
            set {
                this.trunkGroupDeviceEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string enterpriseTrunkName {
            get {
                return this.enterpriseTrunkNameField;
            }
            set {
                this.enterpriseTrunkNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string alternateTrunkIdentity {
            get {
                return this.alternateTrunkIdentityField;
            }
            set {
                this.alternateTrunkIdentityField = value;
            }
        }
    }
}
