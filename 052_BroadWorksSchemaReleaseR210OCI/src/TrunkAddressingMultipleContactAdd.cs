namespace BroadWorksSchema.Release.R21_0.OCI {
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TrunkAddressingMultipleContactAdd {
        
        private TrunkGroupDeviceMultipleContactEndpointAdd trunkGroupDeviceEndpointField;
        
        private string enterpriseTrunkNameField;
        
        private string alternateTrunkIdentityField;
        
        public TrunkGroupDeviceMultipleContactEndpointAdd trunkGroupDeviceEndpoint {
            get {
                return this.trunkGroupDeviceEndpointField;
            }
            set {
                this.trunkGroupDeviceEndpointField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string enterpriseTrunkName {
            get {
                return this.enterpriseTrunkNameField;
            }
            set {
                this.enterpriseTrunkNameField = value;
            }
        }
        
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
