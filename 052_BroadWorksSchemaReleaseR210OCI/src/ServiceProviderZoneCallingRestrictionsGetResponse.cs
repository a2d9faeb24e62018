namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ServiceProviderZoneCallingRestrictionsGetResponse : OCIDataResponse {
    
    private bool enableZoneCallingRestrictionsField;

    private bool enableOriginationRoamingRestrictionsField;

    private bool enableEmergencyOriginationRoamingRestrictionsField;

    private bool enableTerminationRoamingRestrictionsField;

    public bool enableZoneCallingRestrictions {
        get {
            return this.enableZoneCallingRestrictionsField;
        }
        set {
            this.enableZoneCallingRestrictionsField = value;
        }
    }

    public bool enableOriginationRoamingRestrictions {
        get {
            return this.enableOriginationRoamingRestrictionsField;
        }
        set {
            this.enableOriginationRoamingRestrictionsField = value;
        }
    }

    public bool enableEmergencyOriginationRoamingRestrictions {
        get {
            return this.enableEmergencyOriginationRoamingRestrictionsField;
        }
        set {
            this.enableEmergencyOriginationRoamingRestrictionsField = value;
        }
    }

    public bool enableTerminationRoamingRestrictions {
        get {
            return this.enableTerminationRoamingRestrictionsField;
        }
        set {
            this.enableTerminationRoamingRestrictionsField = value;
        }
    }
}
}
