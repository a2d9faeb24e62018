namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <summary>
    ///Request to add a system level communication barring criteria.
    ///
    ///The  response  is either a SuccessResponse or an ErrorResponse.
    ///
    ///Replaced by: SystemCommunicationBarringCriteriaAddRequest21sp1.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringCriteriaAddRequest17 : OCIRequest {
        
        private string nameField;
        
        private string descriptionField;
        
        private string[] matchCallTypeField;
        
        private string[] matchAlternateCallIndicatorField;
        
        private string[] matchVirtualOnNetCallTypeField;
        
        private bool matchPublicNetworkField;
        
        private bool matchPrivateNetworkField;
        
        private bool matchLocalCategoryField;
        
        private bool matchNationalCategoryField;
        
        private bool matchInterlataCategoryField;
        
        private bool matchIntralataCategoryField;
        
        private bool matchInternationalCategoryField;
        
        private bool matchPrivateCategoryField;
        
        private bool matchEmergencyCategoryField;
        
        private bool matchOtherCategoryField;
        
        private bool matchInterNetworkField;
        
        private bool matchInterHostingNEField;
        
        private bool matchInterASField;
        
        private bool matchIntraASField;
        
        private bool matchChargeCallsField;
        
        private bool matchNoChargeCallsField;
        
        private bool matchGroupCallsField;
        
        private bool matchEnterpriseCallsField;
        
        private bool matchNetworkCallsField;
        
        private bool matchNetworkURLCallsField;
        
        private bool matchRepairCallsField;
        
        private bool matchEmergencyCallsField;
        
        private bool matchInternalCallsField;
        
        private LocationCriteria matchLocationField;
        
        private RoamingCriteria matchRoamingField;
        
        private string timeScheduleField;
        
        private string holidayScheduleField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matchCallType", DataType="token")]
        public string[] matchCallType {
            get {
                return this.matchCallTypeField;
            }
            set {
                this.matchCallTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matchAlternateCallIndicator", DataType="token")]
        public string[] matchAlternateCallIndicator {
            get {
                return this.matchAlternateCallIndicatorField;
            }
            set {
                this.matchAlternateCallIndicatorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matchVirtualOnNetCallType", DataType="token")]
        public string[] matchVirtualOnNetCallType {
            get {
                return this.matchVirtualOnNetCallTypeField;
            }
            set {
                this.matchVirtualOnNetCallTypeField = value;
            }
        }
        
        /// <remarks/>
        public bool matchPublicNetwork {
            get {
                return this.matchPublicNetworkField;
            }
            set {
                this.matchPublicNetworkField = value;
            }
        }
        
        /// <remarks/>
        public bool matchPrivateNetwork {
            get {
                return this.matchPrivateNetworkField;
            }
            set {
                this.matchPrivateNetworkField = value;
            }
        }
        
        /// <remarks/>
        public bool matchLocalCategory {
            get {
                return this.matchLocalCategoryField;
            }
            set {
                this.matchLocalCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchNationalCategory {
            get {
                return this.matchNationalCategoryField;
            }
            set {
                this.matchNationalCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchInterlataCategory {
            get {
                return this.matchInterlataCategoryField;
            }
            set {
                this.matchInterlataCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchIntralataCategory {
            get {
                return this.matchIntralataCategoryField;
            }
            set {
                this.matchIntralataCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchInternationalCategory {
            get {
                return this.matchInternationalCategoryField;
            }
            set {
                this.matchInternationalCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchPrivateCategory {
            get {
                return this.matchPrivateCategoryField;
            }
            set {
                this.matchPrivateCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchEmergencyCategory {
            get {
                return this.matchEmergencyCategoryField;
            }
            set {
                this.matchEmergencyCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchOtherCategory {
            get {
                return this.matchOtherCategoryField;
            }
            set {
                this.matchOtherCategoryField = value;
            }
        }
        
        /// <remarks/>
        public bool matchInterNetwork {
            get {
                return this.matchInterNetworkField;
            }
            set {
                this.matchInterNetworkField = value;
            }
        }
        
        /// <remarks/>
        public bool matchInterHostingNE {
            get {
                return this.matchInterHostingNEField;
            }
            set {
                this.matchInterHostingNEField = value;
            }
        }
        
        /// <remarks/>
        public bool matchInterAS {
            get {
                return this.matchInterASField;
            }
            set {
                this.matchInterASField = value;
            }
        }
        
        /// <remarks/>
        public bool matchIntraAS {
            get {
                return this.matchIntraASField;
            }
            set {
                this.matchIntraASField = value;
            }
        }
        
        /// <remarks/>
        public bool matchChargeCalls {
            get {
                return this.matchChargeCallsField;
            }
            set {
                this.matchChargeCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool matchNoChargeCalls {
            get {
                return this.matchNoChargeCallsField;
            }
            set {
                this.matchNoChargeCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool matchGroupCalls {
            get {
                return this.matchGroupCallsField;
            }
            set {
                this.matchGroupCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool matchEnterpriseCalls {
            get {
                return this.matchEnterpriseCallsField;
            }
            set {
                this.matchEnterpriseCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool matchNetworkCalls {
            get {
                return this.matchNetworkCallsField;
            }
            set {
                this.matchNetworkCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool matchNetworkURLCalls {
            get {
                return this.matchNetworkURLCallsField;
            }
            set {
                this.matchNetworkURLCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool matchRepairCalls {
            get {
                return this.matchRepairCallsField;
            }
            set {
                this.matchRepairCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool matchEmergencyCalls {
            get {
                return this.matchEmergencyCallsField;
            }
            set {
                this.matchEmergencyCallsField = value;
            }
        }
        
        /// <remarks/>
        public bool matchInternalCalls {
            get {
                return this.matchInternalCallsField;
            }
            set {
                this.matchInternalCallsField = value;
            }
        }
        
        /// <remarks/>
        public LocationCriteria matchLocation {
            get {
                return this.matchLocationField;
            }
            set {
                this.matchLocationField = value;
            }
        }
        
        /// <remarks/>
        public RoamingCriteria matchRoaming {
            get {
                return this.matchRoamingField;
            }
            set {
                this.matchRoamingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
    }
}
