namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <comment>
    /// Add a zone to the service provider.
    /// The response is either a SuccessResponse or an ErrorResponse.
    /// Zone naming conflicts are not validated for rule based locations.
    /// </comment>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class SystemZoneCallingRestrictionsZoneAddRequest : OCIRequest {
        
        private string zoneNameField;
        
        private string physicalLocationField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string zoneName {
            get {
                return this.zoneNameField;
            }
            set {
                this.zoneNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string physicalLocation {
            get {
                return this.physicalLocationField;
            }
            set {
                this.physicalLocationField = value;
            }
        }
    }
}
