namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupPolicyGetResponse17 : OCIDataResponse {
        
        private GroupCallingPlanAccess callingPlanAccessField;
        
        private GroupExtensionAccess extensionAccessField;
        
        private GroupLDAPIntegrationAccess ldapIntegrationAccessField;
        
        private GroupVoiceMessagingAccess voiceMessagingAccessField;
        
        private GroupDepartmentAdminUserAccess departmentAdminUserAccessField;
        
        private GroupDepartmentAdminTrunkGroupAccess departmentAdminTrunkGroupAccessField;
        
        private GroupDepartmentAdminPhoneNumberExtensionAccess departmentAdminPhoneNumberExtensionAccessField;
        
        private GroupDepartmentAdminCallingLineIdNumberAccess departmentAdminCallingLineIdNumberAccessField;
        
        private GroupUserAuthenticationAccess userAuthenticationAccessField;
        
        private GroupUserGroupDirectoryAccess userGroupDirectoryAccessField;
        
        private GroupUserProfileAccess userProfileAccessField;
        
        private GroupUserCallLogAccess userEnhancedCallLogAccessField;
        
        public GroupCallingPlanAccess callingPlanAccess {
            get {
                return this.callingPlanAccessField;
            }
            set {
                this.callingPlanAccessField = value;
            }
        }
        
        public GroupExtensionAccess extensionAccess {
            get {
                return this.extensionAccessField;
            }
            set {
                this.extensionAccessField = value;
            }
        }
        
        public GroupLDAPIntegrationAccess ldapIntegrationAccess {
            get {
                return this.ldapIntegrationAccessField;
            }
            set {
                this.ldapIntegrationAccessField = value;
            }
        }
        
        public GroupVoiceMessagingAccess voiceMessagingAccess {
            get {
                return this.voiceMessagingAccessField;
            }
            set {
                this.voiceMessagingAccessField = value;
            }
        }
        
        public GroupDepartmentAdminUserAccess departmentAdminUserAccess {
            get {
                return this.departmentAdminUserAccessField;
            }
            set {
                this.departmentAdminUserAccessField = value;
            }
        }
        
        public GroupDepartmentAdminTrunkGroupAccess departmentAdminTrunkGroupAccess {
            get {
                return this.departmentAdminTrunkGroupAccessField;
            }
            set {
                this.departmentAdminTrunkGroupAccessField = value;
            }
        }
        
        public GroupDepartmentAdminPhoneNumberExtensionAccess departmentAdminPhoneNumberExtensionAccess {
            get {
                return this.departmentAdminPhoneNumberExtensionAccessField;
            }
            set {
                this.departmentAdminPhoneNumberExtensionAccessField = value;
            }
        }
        
        public GroupDepartmentAdminCallingLineIdNumberAccess departmentAdminCallingLineIdNumberAccess {
            get {
                return this.departmentAdminCallingLineIdNumberAccessField;
            }
            set {
                this.departmentAdminCallingLineIdNumberAccessField = value;
            }
        }
        
        public GroupUserAuthenticationAccess userAuthenticationAccess {
            get {
                return this.userAuthenticationAccessField;
            }
            set {
                this.userAuthenticationAccessField = value;
            }
        }
        
        public GroupUserGroupDirectoryAccess userGroupDirectoryAccess {
            get {
                return this.userGroupDirectoryAccessField;
            }
            set {
                this.userGroupDirectoryAccessField = value;
            }
        }
        
        public GroupUserProfileAccess userProfileAccess {
            get {
                return this.userProfileAccessField;
            }
            set {
                this.userProfileAccessField = value;
            }
        }
        
        public GroupUserCallLogAccess userEnhancedCallLogAccess {
            get {
                return this.userEnhancedCallLogAccessField;
            }
            set {
                this.userEnhancedCallLogAccessField = value;
            }
        }
    }
}
