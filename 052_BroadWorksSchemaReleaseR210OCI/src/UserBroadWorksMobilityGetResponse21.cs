namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserBroadWorksMobilityGetResponse21 : OCIDataResponse {
        
        private bool isActiveField;
        
        private bool useMobileIdentityCallAnchoringField;
        
        private bool preventCallsToOwnMobilesField;
        
        private BroadWorksMobilityUserMobileIdentityEntry[] mobileIdentityField;
        
        private BroadWorksMobilityPhoneToRing profileIdentityDevicesToRingField;
        
        private bool profileIdentityIncludeSharedCallAppearanceField;
        
        private bool profileIdentityIncludeBroadworksAnywhereField;
        
        private bool profileIdentityIncludeExecutiveAssistantField;
        
        private string[] profileIdentityMobileNumberAlertedField;
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public bool useMobileIdentityCallAnchoring {
            get {
                return this.useMobileIdentityCallAnchoringField;
            }
            set {
                this.useMobileIdentityCallAnchoringField = value;
            }
        }
        
        /// <remarks/>
        public bool preventCallsToOwnMobiles {
            get {
                return this.preventCallsToOwnMobilesField;
            }
            set {
                this.preventCallsToOwnMobilesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mobileIdentity")]
        public BroadWorksMobilityUserMobileIdentityEntry[] mobileIdentity {
            get {
                return this.mobileIdentityField;
            }
            set {
                this.mobileIdentityField = value;
            }
        }
        
        /// <remarks/>
        public BroadWorksMobilityPhoneToRing profileIdentityDevicesToRing {
            get {
                return this.profileIdentityDevicesToRingField;
            }
            set {
                this.profileIdentityDevicesToRingField = value;
            }
        }
        
        /// <remarks/>
        public bool profileIdentityIncludeSharedCallAppearance {
            get {
                return this.profileIdentityIncludeSharedCallAppearanceField;
            }
            set {
                this.profileIdentityIncludeSharedCallAppearanceField = value;
            }
        }
        
        /// <remarks/>
        public bool profileIdentityIncludeBroadworksAnywhere {
            get {
                return this.profileIdentityIncludeBroadworksAnywhereField;
            }
            set {
                this.profileIdentityIncludeBroadworksAnywhereField = value;
            }
        }
        
        /// <remarks/>
        public bool profileIdentityIncludeExecutiveAssistant {
            get {
                return this.profileIdentityIncludeExecutiveAssistantField;
            }
            set {
                this.profileIdentityIncludeExecutiveAssistantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("profileIdentityMobileNumberAlerted", DataType="token")]
        public string[] profileIdentityMobileNumberAlerted {
            get {
                return this.profileIdentityMobileNumberAlertedField;
            }
            set {
                this.profileIdentityMobileNumberAlertedField = value;
            }
        }
    }
}
