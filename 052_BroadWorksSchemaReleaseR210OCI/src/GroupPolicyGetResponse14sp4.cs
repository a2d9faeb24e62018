namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    
    
    public class GroupPolicyGetResponse14sp4 : OCIDataResponse {
        
        private GroupCallingPlanAccess callingPlanAccessField;
        
        private GroupExtensionAccess extensionAccessField;
        
        private GroupLDAPIntegrationAccess ldapIntegrationAccessField;
        
        private GroupVoiceMessagingAccess voiceMessagingAccessField;
        
        private GroupDepartmentAdminUserAccess departmentAdminUserAccessField;
        
        private GroupDepartmentAdminTrunkGroupAccess departmentAdminTrunkGroupAccessField;
        
        private GroupUserAuthenticationAccess userAuthenticationAccessField;
        
        private GroupUserGroupDirectoryAccess userGroupDirectoryAccessField;
        
        private GroupUserProfileAccess userProfileAccessField;
        
        private GroupUserCallLogAccess userEnhancedCallLogAccessField;
        
        /// <remarks/>
        public GroupCallingPlanAccess callingPlanAccess {
            get {
                return this.callingPlanAccessField;
            }
            set {
                this.callingPlanAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupExtensionAccess extensionAccess {
            get {
                return this.extensionAccessField;
            }
            set {
                this.extensionAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupLDAPIntegrationAccess ldapIntegrationAccess {
            get {
                return this.ldapIntegrationAccessField;
            }
            set {
                this.ldapIntegrationAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupVoiceMessagingAccess voiceMessagingAccess {
            get {
                return this.voiceMessagingAccessField;
            }
            set {
                this.voiceMessagingAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupDepartmentAdminUserAccess departmentAdminUserAccess {
            get {
                return this.departmentAdminUserAccessField;
            }
            set {
                this.departmentAdminUserAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupDepartmentAdminTrunkGroupAccess departmentAdminTrunkGroupAccess {
            get {
                return this.departmentAdminTrunkGroupAccessField;
            }
            set {
                this.departmentAdminTrunkGroupAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupUserAuthenticationAccess userAuthenticationAccess {
            get {
                return this.userAuthenticationAccessField;
            }
            set {
                this.userAuthenticationAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupUserGroupDirectoryAccess userGroupDirectoryAccess {
            get {
                return this.userGroupDirectoryAccessField;
            }
            set {
                this.userGroupDirectoryAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupUserProfileAccess userProfileAccess {
            get {
                return this.userProfileAccessField;
            }
            set {
                this.userProfileAccessField = value;
            }
        }
        
        /// <remarks/>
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
