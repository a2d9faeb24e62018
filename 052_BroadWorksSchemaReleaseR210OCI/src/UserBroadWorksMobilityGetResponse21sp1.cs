namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserBroadWorksMobilityGetResponse21sp1 : OCIDataResponse
    {
        
        private bool isActiveField;
        
        private bool useMobileIdentityCallAnchoringField;
        
        private bool preventCallsToOwnMobilesField;
        
        private BroadWorksMobilityPhoneToRing profileIdentityDevicesToRingField;
        
        private bool profileIdentityIncludeSharedCallAppearanceField;
        
        private bool profileIdentityIncludeBroadworksAnywhereField;
        
        private bool profileIdentityIncludeExecutiveAssistantField;
        
        private OCITable profileIdentityMobileNumberAlertedTableField;
        
        private OCITable mobileIdentityTableField;

        /// <remarks/>
        public bool isActive
        {
            get
            {
                return this.isActiveField;
            }
            set
            {
                this.isActiveField = value;
            }
        }

        /// <remarks/>
        public bool useMobileIdentityCallAnchoring
        {
            get
            {
                return this.useMobileIdentityCallAnchoringField;
            }
            set
            {
                this.useMobileIdentityCallAnchoringField = value;
            }
        }

        /// <remarks/>
        public bool preventCallsToOwnMobiles
        {
            get
            {
                return this.preventCallsToOwnMobilesField;
            }
            set
            {
                this.preventCallsToOwnMobilesField = value;
            }
        }

        /// <remarks/>
        public BroadWorksMobilityPhoneToRing profileIdentityDevicesToRing
        {
            get
            {
                return this.profileIdentityDevicesToRingField;
            }
            set
            {
                this.profileIdentityDevicesToRingField = value;
            }
        }

        /// <remarks/>
        public bool profileIdentityIncludeSharedCallAppearance
        {
            get
            {
                return this.profileIdentityIncludeSharedCallAppearanceField;
            }
            set
            {
                this.profileIdentityIncludeSharedCallAppearanceField = value;
            }
        }

        /// <remarks/>
        public bool profileIdentityIncludeBroadworksAnywhere
        {
            get
            {
                return this.profileIdentityIncludeBroadworksAnywhereField;
            }
            set
            {
                this.profileIdentityIncludeBroadworksAnywhereField = value;
            }
        }

        /// <remarks/>
        public bool profileIdentityIncludeExecutiveAssistant
        {
            get
            {
                return this.profileIdentityIncludeExecutiveAssistantField;
            }
            set
            {
                this.profileIdentityIncludeExecutiveAssistantField = value;
            }
        }

        /// <remarks/>
        public OCITable profileIdentityMobileNumberAlertedTable
        {
            get
            {
                return this.profileIdentityMobileNumberAlertedTableField;
            }
            set
            {
                this.profileIdentityMobileNumberAlertedTableField = value;
            }
        }

        /// <remarks/>
        public OCITable mobileIdentityTable
        {
            get
            {
                return this.mobileIdentityTableField;
            }
            set
            {
                this.mobileIdentityTableField = value;
            }
        }
    }
}
