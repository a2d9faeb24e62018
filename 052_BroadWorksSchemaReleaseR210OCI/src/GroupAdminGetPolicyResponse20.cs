namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GroupAdminGetPolicyResponse20 : OCIDataResponse {
    
    private GroupAdminProfileAccess profileAccessField;

    private GroupAdminUserAccess userAccessField;

    private GroupAdminAdminAccess adminAccessField;

    private GroupAdminDepartmentAccess departmentAccessField;

    private GroupAdminAccessDeviceAccess accessDeviceAccessField;

    private GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccessField;

    private GroupAdminFeatureAccessCodeAccess featureAccessCodeAccessField;

    private GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccessField;

    private GroupAdminCallingLineIdNumberAccess callingLineIdNumberAccessField;

    private GroupAdminServiceAccess serviceAccessField;

    private GroupAdminTrunkGroupAccess trunkGroupAccessField;

    private GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccessField;

    private GroupAdminOfficeZoneAccess officeZoneAccessField;

    private GroupAdminNumberActivationAccess numberActivationAccessField;

    private GroupAdminDialableCallerIDAccess dialableCallerIDAccessField;

    private GroupAdminVerifyTranslationAndRoutingAccess verifyTranslationAndRoutingAccessField;

    private GroupAdminCommunicationBarringUserProfileAccess communicationBarringUserProfileAccessField;

    private bool communicationBarringUserProfileAccessFieldSpecified;

    public GroupAdminProfileAccess profileAccess {
        get {
            return this.profileAccessField;
        }
        set {
            this.profileAccessField = value;
        }
    }

    public GroupAdminUserAccess userAccess {
        get {
            return this.userAccessField;
        }
        set {
            this.userAccessField = value;
        }
    }

    public GroupAdminAdminAccess adminAccess {
        get {
            return this.adminAccessField;
        }
        set {
            this.adminAccessField = value;
        }
    }

    public GroupAdminDepartmentAccess departmentAccess {
        get {
            return this.departmentAccessField;
        }
        set {
            this.departmentAccessField = value;
        }
    }

    public GroupAdminAccessDeviceAccess accessDeviceAccess {
        get {
            return this.accessDeviceAccessField;
        }
        set {
            this.accessDeviceAccessField = value;
        }
    }

    public GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccess {
        get {
            return this.enhancedServiceInstanceAccessField;
        }
        set {
            this.enhancedServiceInstanceAccessField = value;
        }
    }

    public GroupAdminFeatureAccessCodeAccess featureAccessCodeAccess {
        get {
            return this.featureAccessCodeAccessField;
        }
        set {
            this.featureAccessCodeAccessField = value;
        }
    }

    public GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccess {
        get {
            return this.phoneNumberExtensionAccessField;
        }
        set {
            this.phoneNumberExtensionAccessField = value;
        }
    }

    public GroupAdminCallingLineIdNumberAccess callingLineIdNumberAccess {
        get {
            return this.callingLineIdNumberAccessField;
        }
        set {
            this.callingLineIdNumberAccessField = value;
        }
    }

    public GroupAdminServiceAccess serviceAccess {
        get {
            return this.serviceAccessField;
        }
        set {
            this.serviceAccessField = value;
        }
    }

    public GroupAdminTrunkGroupAccess trunkGroupAccess {
        get {
            return this.trunkGroupAccessField;
        }
        set {
            this.trunkGroupAccessField = value;
        }
    }

    public GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccess {
        get {
            return this.sessionAdmissionControlAccessField;
        }
        set {
            this.sessionAdmissionControlAccessField = value;
        }
    }

    public GroupAdminOfficeZoneAccess officeZoneAccess {
        get {
            return this.officeZoneAccessField;
        }
        set {
            this.officeZoneAccessField = value;
        }
    }

    public GroupAdminNumberActivationAccess numberActivationAccess {
        get {
            return this.numberActivationAccessField;
        }
        set {
            this.numberActivationAccessField = value;
        }
    }

    public GroupAdminDialableCallerIDAccess dialableCallerIDAccess {
        get {
            return this.dialableCallerIDAccessField;
        }
        set {
            this.dialableCallerIDAccessField = value;
        }
    }

    public GroupAdminVerifyTranslationAndRoutingAccess verifyTranslationAndRoutingAccess {
        get {
            return this.verifyTranslationAndRoutingAccessField;
        }
        set {
            this.verifyTranslationAndRoutingAccessField = value;
        }
    }

    public GroupAdminCommunicationBarringUserProfileAccess communicationBarringUserProfileAccess {
        get {
            return this.communicationBarringUserProfileAccessField;
        }
        set {
            this.communicationBarringUserProfileAccessField = value;
        }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool communicationBarringUserProfileAccessSpecified {
        get {
            return this.communicationBarringUserProfileAccessFieldSpecified;
        }
        set {
            this.communicationBarringUserProfileAccessFieldSpecified = value;
        }
    }
}
}
