namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <comment>
    /// Delete a zone from the service provider provisioning.
    /// The response is either a SuccessResponse or an ErrorResponse.
    /// The system does not support assigning zones to other services. Therefore, no additional validation is performed before deleting a zone.
    /// </comment>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class SystemZoneCallingRestrictionsZoneDeleteRequest : OCIRequest {
        
        private string zoneNameField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string zoneName {
            get {
                return this.zoneNameField;
            }
            set {
                this.zoneNameField = value;
            }
        }
    }
}
