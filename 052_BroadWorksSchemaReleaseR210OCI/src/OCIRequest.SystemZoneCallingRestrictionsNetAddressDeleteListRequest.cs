namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemZoneCallingRestrictionsNetAddressDeleteListRequest : OCIRequest {
        
        private string zoneNameField;
        
        private string[] netAddressField;
        
        private IPAddressRange[] netAddressRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string zoneName {
            get {
                return this.zoneNameField;
            }
            set {
                this.zoneNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("netAddress", DataType="token")]
        public string[] netAddress {
            get {
                return this.netAddressField;
            }
            set {
                this.netAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("netAddressRange")]
        public IPAddressRange[] netAddressRange {
            get {
                return this.netAddressRangeField;
            }
            set {
                this.netAddressRangeField = value;
            }
        }
    }
}
