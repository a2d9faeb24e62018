namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksMobilityModifyRequest21 : OCIRequest {
        
        private string userIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private bool useMobileIdentityCallAnchoringField;
        
        private bool useMobileIdentityCallAnchoringFieldSpecified;
        
        private bool preventCallsToOwnMobilesField;
        
        private bool preventCallsToOwnMobilesFieldSpecified;
        
        private BroadWorksMobilityUserMobileIdentityModifyEntry[] mobileIdentityField;
        
        private BroadWorksMobilityPhoneToRing profileIdentityDevicesToRingField;
        
        private bool profileIdentityDevicesToRingFieldSpecified;
        
        private bool profileIdentityIncludeSharedCallAppearanceField;
        
        private bool profileIdentityIncludeSharedCallAppearanceFieldSpecified;
        
        private bool profileIdentityIncludeBroadworksAnywhereField;
        
        private bool profileIdentityIncludeBroadworksAnywhereFieldSpecified;
        
        private bool profileIdentityIncludeExecutiveAssistantField;
        
        private bool profileIdentityIncludeExecutiveAssistantFieldSpecified;
        
        private string[] profileIdentityMobilityNumbersAlertedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useMobileIdentityCallAnchoringSpecified {
            get {
                return this.useMobileIdentityCallAnchoringFieldSpecified;
            }
            set {
                this.useMobileIdentityCallAnchoringFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool preventCallsToOwnMobilesSpecified {
            get {
                return this.preventCallsToOwnMobilesFieldSpecified;
            }
            set {
                this.preventCallsToOwnMobilesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mobileIdentity")]
        public BroadWorksMobilityUserMobileIdentityModifyEntry[] mobileIdentity {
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool profileIdentityDevicesToRingSpecified {
            get {
                return this.profileIdentityDevicesToRingFieldSpecified;
            }
            set {
                this.profileIdentityDevicesToRingFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool profileIdentityIncludeSharedCallAppearanceSpecified {
            get {
                return this.profileIdentityIncludeSharedCallAppearanceFieldSpecified;
            }
            set {
                this.profileIdentityIncludeSharedCallAppearanceFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool profileIdentityIncludeBroadworksAnywhereSpecified {
            get {
                return this.profileIdentityIncludeBroadworksAnywhereFieldSpecified;
            }
            set {
                this.profileIdentityIncludeBroadworksAnywhereFieldSpecified = value;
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool profileIdentityIncludeExecutiveAssistantSpecified {
            get {
                return this.profileIdentityIncludeExecutiveAssistantFieldSpecified;
            }
            set {
                this.profileIdentityIncludeExecutiveAssistantFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("mobileNumber", DataType="token", IsNullable=false)]
        public string[] profileIdentityMobilityNumbersAlerted {
            get {
                return this.profileIdentityMobilityNumbersAlertedField;
            }
            set {
                this.profileIdentityMobilityNumbersAlertedField = value;
            }
        }
    }
}
