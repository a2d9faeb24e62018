using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCommunicationBarringCriteriaGetResponse19sp1 : OCIDataResponse {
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
        private string[] matchNumberPortabilityStatusField;
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchCallType", DataType="token")]
        public string[] matchCallType {
            get {
                return this.matchCallTypeField;
            }
            set {
                this.matchCallTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchAlternateCallIndicator", DataType="token")]
        public string[] matchAlternateCallIndicator {
            get {
                return this.matchAlternateCallIndicatorField;
            }
            set {
                this.matchAlternateCallIndicatorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchVirtualOnNetCallType", DataType="token")]
        public string[] matchVirtualOnNetCallType {
            get {
                return this.matchVirtualOnNetCallTypeField;
            }
            set {
                this.matchVirtualOnNetCallTypeField = value;
            }
        }
        
        public bool matchPublicNetwork {
            get {
                return this.matchPublicNetworkField;
            }
            set {
                this.matchPublicNetworkField = value;
            }
        }
        
        public bool matchPrivateNetwork {
            get {
                return this.matchPrivateNetworkField;
            }
            set {
                this.matchPrivateNetworkField = value;
            }
        }
        
        public bool matchLocalCategory {
            get {
                return this.matchLocalCategoryField;
            }
            set {
                this.matchLocalCategoryField = value;
            }
        }
        
        public bool matchNationalCategory {
            get {
                return this.matchNationalCategoryField;
            }
            set {
                this.matchNationalCategoryField = value;
            }
        }
        
        public bool matchInterlataCategory {
            get {
                return this.matchInterlataCategoryField;
            }
            set {
                this.matchInterlataCategoryField = value;
            }
        }
        
        public bool matchIntralataCategory {
            get {
                return this.matchIntralataCategoryField;
            }
            set {
                this.matchIntralataCategoryField = value;
            }
        }
        
        public bool matchInternationalCategory {
            get {
                return this.matchInternationalCategoryField;
            }
            set {
                this.matchInternationalCategoryField = value;
            }
        }
        
        public bool matchPrivateCategory {
            get {
                return this.matchPrivateCategoryField;
            }
            set {
                this.matchPrivateCategoryField = value;
            }
        }
        
        public bool matchEmergencyCategory {
            get {
                return this.matchEmergencyCategoryField;
            }
            set {
                this.matchEmergencyCategoryField = value;
            }
        }
        
        public bool matchOtherCategory {
            get {
                return this.matchOtherCategoryField;
            }
            set {
                this.matchOtherCategoryField = value;
            }
        }
        
        public bool matchInterNetwork {
            get {
                return this.matchInterNetworkField;
            }
            set {
                this.matchInterNetworkField = value;
            }
        }
        
        public bool matchInterHostingNE {
            get {
                return this.matchInterHostingNEField;
            }
            set {
                this.matchInterHostingNEField = value;
            }
        }
        
        public bool matchInterAS {
            get {
                return this.matchInterASField;
            }
            set {
                this.matchInterASField = value;
            }
        }
        
        public bool matchIntraAS {
            get {
                return this.matchIntraASField;
            }
            set {
                this.matchIntraASField = value;
            }
        }
        
        public bool matchChargeCalls {
            get {
                return this.matchChargeCallsField;
            }
            set {
                this.matchChargeCallsField = value;
            }
        }
        
        public bool matchNoChargeCalls {
            get {
                return this.matchNoChargeCallsField;
            }
            set {
                this.matchNoChargeCallsField = value;
            }
        }
        
        public bool matchGroupCalls {
            get {
                return this.matchGroupCallsField;
            }
            set {
                this.matchGroupCallsField = value;
            }
        }
        
        public bool matchEnterpriseCalls {
            get {
                return this.matchEnterpriseCallsField;
            }
            set {
                this.matchEnterpriseCallsField = value;
            }
        }
        
        public bool matchNetworkCalls {
            get {
                return this.matchNetworkCallsField;
            }
            set {
                this.matchNetworkCallsField = value;
            }
        }
        
        public bool matchNetworkURLCalls {
            get {
                return this.matchNetworkURLCallsField;
            }
            set {
                this.matchNetworkURLCallsField = value;
            }
        }
        
        public bool matchRepairCalls {
            get {
                return this.matchRepairCallsField;
            }
            set {
                this.matchRepairCallsField = value;
            }
        }
        
        public bool matchEmergencyCalls {
            get {
                return this.matchEmergencyCallsField;
            }
            set {
                this.matchEmergencyCallsField = value;
            }
        }
        
        public bool matchInternalCalls {
            get {
                return this.matchInternalCallsField;
            }
            set {
                this.matchInternalCallsField = value;
            }
        }
        
        public LocationCriteria matchLocation {
            get {
                return this.matchLocationField;
            }
            set {
                this.matchLocationField = value;
            }
        }
        
        public RoamingCriteria matchRoaming {
            get {
                return this.matchRoamingField;
            }
            set {
                this.matchRoamingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string timeSchedule {
            get {
                return this.timeScheduleField;
            }
            set {
                this.timeScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string holidaySchedule {
            get {
                return this.holidayScheduleField;
            }
            set {
                this.holidayScheduleField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("matchNumberPortabilityStatus", DataType="token")]
        public string[] matchNumberPortabilityStatus {
            get {
                return this.matchNumberPortabilityStatusField;
            }
            set {
                this.matchNumberPortabilityStatusField = value;
            }
        }
    }
}
