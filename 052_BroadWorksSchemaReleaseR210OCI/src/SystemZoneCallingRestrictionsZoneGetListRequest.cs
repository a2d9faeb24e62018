namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <comment>
    /// Get the list of zones from the service provider's zone list.
    /// The response is either a SystemZoneCallingRestrictionsZoneGetListResponse or an ErrorResponse.
    /// </comment>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    public partial class SystemZoneCallingRestrictionsZoneGetListRequest : OCIRequest {
    }
}
