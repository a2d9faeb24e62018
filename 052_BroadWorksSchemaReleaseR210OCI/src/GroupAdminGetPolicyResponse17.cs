namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupAdminGetPolicyResponse17 : OCIDataResponse {
        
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
        
        /// <remarks/>
        public GroupAdminProfileAccess profileAccess {
            get {
                return this.profileAccessField;
            }
            set {
                this.profileAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminUserAccess userAccess {
            get {
                return this.userAccessField;
            }
            set {
                this.userAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminAdminAccess adminAccess {
            get {
                return this.adminAccessField;
            }
            set {
                this.adminAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminDepartmentAccess departmentAccess {
            get {
                return this.departmentAccessField;
            }
            set {
                this.departmentAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminAccessDeviceAccess accessDeviceAccess {
            get {
                return this.accessDeviceAccessField;
            }
            set {
                this.accessDeviceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminEnhancedServiceInstanceAccess enhancedServiceInstanceAccess {
            get {
                return this.enhancedServiceInstanceAccessField;
            }
            set {
                this.enhancedServiceInstanceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminFeatureAccessCodeAccess featureAccessCodeAccess {
            get {
                return this.featureAccessCodeAccessField;
            }
            set {
                this.featureAccessCodeAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminPhoneNumberExtensionAccess phoneNumberExtensionAccess {
            get {
                return this.phoneNumberExtensionAccessField;
            }
            set {
                this.phoneNumberExtensionAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminCallingLineIdNumberAccess callingLineIdNumberAccess {
            get {
                return this.callingLineIdNumberAccessField;
            }
            set {
                this.callingLineIdNumberAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminServiceAccess serviceAccess {
            get {
                return this.serviceAccessField;
            }
            set {
                this.serviceAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminTrunkGroupAccess trunkGroupAccess {
            get {
                return this.trunkGroupAccessField;
            }
            set {
                this.trunkGroupAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminSessionAdmissionControlAccess sessionAdmissionControlAccess {
            get {
                return this.sessionAdmissionControlAccessField;
            }
            set {
                this.sessionAdmissionControlAccessField = value;
            }
        }
        
        /// <remarks/>
        public GroupAdminOfficeZoneAccess officeZoneAccess {
            get {
                return this.officeZoneAccessField;
            }
            set {
                this.officeZoneAccessField = value;
            }
        }
    }
}
