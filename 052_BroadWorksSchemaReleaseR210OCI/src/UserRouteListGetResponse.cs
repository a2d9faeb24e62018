using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class UserRouteListGetResponse : OCIDataResponse {
    
    private bool treatOriginationsAndPBXRedirectionsAsScreenedField;
    
    private bool useRouteListIdentityForNonEmergencyCallsField;
    
    private bool useRouteListIdentityForEmergencyCallsField;
    
    private OCITable assignedNumberRangeTableField;
    
    /// <remarks/>
    public bool treatOriginationsAndPBXRedirectionsAsScreened {
        get {
            return this.treatOriginationsAndPBXRedirectionsAsScreenedField;
        }
        set {
            this.treatOriginationsAndPBXRedirectionsAsScreenedField = value;
        }
    }
    
    /// <remarks/>
    public bool useRouteListIdentityForNonEmergencyCalls {
        get {
            return this.useRouteListIdentityForNonEmergencyCallsField;
        }
        set {
            this.useRouteListIdentityForNonEmergencyCallsField = value;
        }
    }
    
    /// <remarks/>
    public bool useRouteListIdentityForEmergencyCalls {
        get {
            return this.useRouteListIdentityForEmergencyCallsField;
        }
        set {
            this.useRouteListIdentityForEmergencyCallsField = value;
        }
    }
    
    /// <remarks/>
    public OCITable assignedNumberRangeTable {
        get {
            return this.assignedNumberRangeTableField;
        }
        set {
            this.assignedNumberRangeTableField = value;
        }
    }
}
}
