namespace BroadWorksSchema.Release.R21_0.OCI
{

    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCommunicationBarringCriteriaModifyRequest : OCIRequest
    {

        private string nameField;

        private string newNameField;

        private string descriptionField;

        private string[] matchCallTypeField;

        private string[] matchAlternateCallIndicatorField;

        private string[] matchVirtualOnNetCallTypeField;

        private bool matchPublicNetworkField;

        private bool matchPublicNetworkFieldSpecified;

        private bool matchPrivateNetworkField;

        private bool matchPrivateNetworkFieldSpecified;

        private bool matchLocalCategoryField;

        private bool matchLocalCategoryFieldSpecified;

        private bool matchNationalCategoryField;

        private bool matchNationalCategoryFieldSpecified;

        private bool matchInterlataCategoryField;

        private bool matchInterlataCategoryFieldSpecified;

        private bool matchIntralataCategoryField;

        private bool matchIntralataCategoryFieldSpecified;

        private bool matchInternationalCategoryField;

        private bool matchInternationalCategoryFieldSpecified;

        private bool matchPrivateCategoryField;

        private bool matchPrivateCategoryFieldSpecified;

        private bool matchEmergencyCategoryField;

        private bool matchEmergencyCategoryFieldSpecified;

        private bool matchOtherCategoryField;

        private bool matchOtherCategoryFieldSpecified;

        private bool matchInterNetworkField;

        private bool matchInterNetworkFieldSpecified;

        private bool matchInterHostingNEField;

        private bool matchInterHostingNEFieldSpecified;

        private bool matchInterASField;

        private bool matchInterASFieldSpecified;

        private bool matchIntraASField;

        private bool matchIntraASFieldSpecified;

        private bool matchChargeCallsField;

        private bool matchChargeCallsFieldSpecified;

        private bool matchNoChargeCallsField;

        private bool matchNoChargeCallsFieldSpecified;

        private bool matchGroupCallsField;

        private bool matchGroupCallsFieldSpecified;

        private bool matchEnterpriseCallsField;

        private bool matchEnterpriseCallsFieldSpecified;

        private bool matchNetworkCallsField;

        private bool matchNetworkCallsFieldSpecified;

        private bool matchNetworkURLCallsField;

        private bool matchNetworkURLCallsFieldSpecified;

        private bool matchRepairCallsField;

        private bool matchRepairCallsFieldSpecified;

        private bool matchEmergencyCallsField;

        private bool matchEmergencyCallsFieldSpecified;

        private bool matchInternalCallsField;

        private bool matchInternalCallsFieldSpecified;

        private LocationCriteria matchLocationField;

        private bool matchLocationFieldSpecified;

        private RoamingCriteria matchRoamingField;

        private bool matchRoamingFieldSpecified;

        private string timeScheduleField;

        private string holidayScheduleField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string newName
        {
            get
            {
                return this.newNameField;
            }
            set
            {
                this.newNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("callType", DataType = "token", IsNullable = false)]
        public string[] matchCallType
        {
            get
            {
                return this.matchCallTypeField;
            }
            set
            {
                this.matchCallTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("alternateCallIndicator", DataType = "token", IsNullable = false)]
        public string[] matchAlternateCallIndicator
        {
            get
            {
                return this.matchAlternateCallIndicatorField;
            }
            set
            {
                this.matchAlternateCallIndicatorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable = true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("virtualOnNetCallTypeName", DataType = "token", IsNullable = false)]
        public string[] matchVirtualOnNetCallType
        {
            get
            {
                return this.matchVirtualOnNetCallTypeField;
            }
            set
            {
                this.matchVirtualOnNetCallTypeField = value;
            }
        }

        /// <remarks/>
        public bool matchPublicNetwork
        {
            get
            {
                return this.matchPublicNetworkField;
            }
            set
            {
                this.matchPublicNetworkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchPublicNetworkSpecified
        {
            get
            {
                return this.matchPublicNetworkFieldSpecified;
            }
            set
            {
                this.matchPublicNetworkFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchPrivateNetwork
        {
            get
            {
                return this.matchPrivateNetworkField;
            }
            set
            {
                this.matchPrivateNetworkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchPrivateNetworkSpecified
        {
            get
            {
                return this.matchPrivateNetworkFieldSpecified;
            }
            set
            {
                this.matchPrivateNetworkFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchLocalCategory
        {
            get
            {
                return this.matchLocalCategoryField;
            }
            set
            {
                this.matchLocalCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchLocalCategorySpecified
        {
            get
            {
                return this.matchLocalCategoryFieldSpecified;
            }
            set
            {
                this.matchLocalCategoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchNationalCategory
        {
            get
            {
                return this.matchNationalCategoryField;
            }
            set
            {
                this.matchNationalCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchNationalCategorySpecified
        {
            get
            {
                return this.matchNationalCategoryFieldSpecified;
            }
            set
            {
                this.matchNationalCategoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchInterlataCategory
        {
            get
            {
                return this.matchInterlataCategoryField;
            }
            set
            {
                this.matchInterlataCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchInterlataCategorySpecified
        {
            get
            {
                return this.matchInterlataCategoryFieldSpecified;
            }
            set
            {
                this.matchInterlataCategoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchIntralataCategory
        {
            get
            {
                return this.matchIntralataCategoryField;
            }
            set
            {
                this.matchIntralataCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchIntralataCategorySpecified
        {
            get
            {
                return this.matchIntralataCategoryFieldSpecified;
            }
            set
            {
                this.matchIntralataCategoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchInternationalCategory
        {
            get
            {
                return this.matchInternationalCategoryField;
            }
            set
            {
                this.matchInternationalCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchInternationalCategorySpecified
        {
            get
            {
                return this.matchInternationalCategoryFieldSpecified;
            }
            set
            {
                this.matchInternationalCategoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchPrivateCategory
        {
            get
            {
                return this.matchPrivateCategoryField;
            }
            set
            {
                this.matchPrivateCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchPrivateCategorySpecified
        {
            get
            {
                return this.matchPrivateCategoryFieldSpecified;
            }
            set
            {
                this.matchPrivateCategoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchEmergencyCategory
        {
            get
            {
                return this.matchEmergencyCategoryField;
            }
            set
            {
                this.matchEmergencyCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchEmergencyCategorySpecified
        {
            get
            {
                return this.matchEmergencyCategoryFieldSpecified;
            }
            set
            {
                this.matchEmergencyCategoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchOtherCategory
        {
            get
            {
                return this.matchOtherCategoryField;
            }
            set
            {
                this.matchOtherCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchOtherCategorySpecified
        {
            get
            {
                return this.matchOtherCategoryFieldSpecified;
            }
            set
            {
                this.matchOtherCategoryFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchInterNetwork
        {
            get
            {
                return this.matchInterNetworkField;
            }
            set
            {
                this.matchInterNetworkField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchInterNetworkSpecified
        {
            get
            {
                return this.matchInterNetworkFieldSpecified;
            }
            set
            {
                this.matchInterNetworkFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchInterHostingNE
        {
            get
            {
                return this.matchInterHostingNEField;
            }
            set
            {
                this.matchInterHostingNEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchInterHostingNESpecified
        {
            get
            {
                return this.matchInterHostingNEFieldSpecified;
            }
            set
            {
                this.matchInterHostingNEFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchInterAS
        {
            get
            {
                return this.matchInterASField;
            }
            set
            {
                this.matchInterASField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchInterASSpecified
        {
            get
            {
                return this.matchInterASFieldSpecified;
            }
            set
            {
                this.matchInterASFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchIntraAS
        {
            get
            {
                return this.matchIntraASField;
            }
            set
            {
                this.matchIntraASField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchIntraASSpecified
        {
            get
            {
                return this.matchIntraASFieldSpecified;
            }
            set
            {
                this.matchIntraASFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchChargeCalls
        {
            get
            {
                return this.matchChargeCallsField;
            }
            set
            {
                this.matchChargeCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchChargeCallsSpecified
        {
            get
            {
                return this.matchChargeCallsFieldSpecified;
            }
            set
            {
                this.matchChargeCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchNoChargeCalls
        {
            get
            {
                return this.matchNoChargeCallsField;
            }
            set
            {
                this.matchNoChargeCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchNoChargeCallsSpecified
        {
            get
            {
                return this.matchNoChargeCallsFieldSpecified;
            }
            set
            {
                this.matchNoChargeCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchGroupCalls
        {
            get
            {
                return this.matchGroupCallsField;
            }
            set
            {
                this.matchGroupCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchGroupCallsSpecified
        {
            get
            {
                return this.matchGroupCallsFieldSpecified;
            }
            set
            {
                this.matchGroupCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchEnterpriseCalls
        {
            get
            {
                return this.matchEnterpriseCallsField;
            }
            set
            {
                this.matchEnterpriseCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchEnterpriseCallsSpecified
        {
            get
            {
                return this.matchEnterpriseCallsFieldSpecified;
            }
            set
            {
                this.matchEnterpriseCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchNetworkCalls
        {
            get
            {
                return this.matchNetworkCallsField;
            }
            set
            {
                this.matchNetworkCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchNetworkCallsSpecified
        {
            get
            {
                return this.matchNetworkCallsFieldSpecified;
            }
            set
            {
                this.matchNetworkCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchNetworkURLCalls
        {
            get
            {
                return this.matchNetworkURLCallsField;
            }
            set
            {
                this.matchNetworkURLCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchNetworkURLCallsSpecified
        {
            get
            {
                return this.matchNetworkURLCallsFieldSpecified;
            }
            set
            {
                this.matchNetworkURLCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchRepairCalls
        {
            get
            {
                return this.matchRepairCallsField;
            }
            set
            {
                this.matchRepairCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchRepairCallsSpecified
        {
            get
            {
                return this.matchRepairCallsFieldSpecified;
            }
            set
            {
                this.matchRepairCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchEmergencyCalls
        {
            get
            {
                return this.matchEmergencyCallsField;
            }
            set
            {
                this.matchEmergencyCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchEmergencyCallsSpecified
        {
            get
            {
                return this.matchEmergencyCallsFieldSpecified;
            }
            set
            {
                this.matchEmergencyCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool matchInternalCalls
        {
            get
            {
                return this.matchInternalCallsField;
            }
            set
            {
                this.matchInternalCallsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchInternalCallsSpecified
        {
            get
            {
                return this.matchInternalCallsFieldSpecified;
            }
            set
            {
                this.matchInternalCallsFieldSpecified = value;
            }
        }

        /// <remarks/>
        public LocationCriteria matchLocation
        {
            get
            {
                return this.matchLocationField;
            }
            set
            {
                this.matchLocationField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchLocationSpecified
        {
            get
            {
                return this.matchLocationFieldSpecified;
            }
            set
            {
                this.matchLocationFieldSpecified = value;
            }
        }

        /// <remarks/>
        public RoamingCriteria matchRoaming
        {
            get
            {
                return this.matchRoamingField;
            }
            set
            {
                this.matchRoamingField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool matchRoamingSpecified
        {
            get
            {
                return this.matchRoamingFieldSpecified;
            }
            set
            {
                this.matchRoamingFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string timeSchedule
        {
            get
            {
                return this.timeScheduleField;
            }
            set
            {
                this.timeScheduleField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token", IsNullable = true)]
        public string holidaySchedule
        {
            get
            {
                return this.holidayScheduleField;
            }
            set
            {
                this.holidayScheduleField = value;
            }
        }
    }
}
