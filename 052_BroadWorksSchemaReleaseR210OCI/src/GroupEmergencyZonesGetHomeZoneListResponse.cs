namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupEmergencyZonesGetHomeZoneListResponse : OCIDataResponse {
        
        private string[] homeZoneIpAddressField;
        
        private IPAddressRange[] homeZoneIpAddressRangeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("homeZoneIpAddress", DataType="token")]
        public string[] homeZoneIpAddress {
            get {
                return this.homeZoneIpAddressField;
            }
            set {
                this.homeZoneIpAddressField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("homeZoneIpAddressRange")]
        public IPAddressRange[] homeZoneIpAddressRange {
            get {
                return this.homeZoneIpAddressRangeField;
            }
            set {
                this.homeZoneIpAddressRangeField = value;
            }
        }
    }
}
