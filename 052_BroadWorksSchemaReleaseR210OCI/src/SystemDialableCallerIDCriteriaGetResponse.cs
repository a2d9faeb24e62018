namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDialableCallerIDCriteriaGetResponse : OCIDataResponse
    {

        private string descriptionField;

        private string prefixDigitsField;

        private string[] matchCallTypeField;

        private string[] matchAlternateCallIndicatorField;

        private bool matchLocalCategoryField;

        private bool matchNationalCategoryField;

        private bool matchInterlataCategoryField;

        private bool matchIntralataCategoryField;

        private bool matchInternationalCategoryField;

        private bool matchPrivateCategoryField;

        private bool matchEmergencyCategoryField;

        private bool matchOtherCategoryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string prefixDigits
        {
            get
            {
                return this.prefixDigitsField;
            }
            set
            {
                this.prefixDigitsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("matchCallType", DataType="token")]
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
        [System.Xml.Serialization.XmlElementAttribute("matchAlternateCallIndicator", DataType="token")]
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
    }
}
