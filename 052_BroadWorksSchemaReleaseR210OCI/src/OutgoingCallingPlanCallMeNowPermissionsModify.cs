namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OutgoingCallingPlanCallMeNowPermissionsModify
    {

        private bool groupField;

        private bool groupFieldSpecified;

        private bool localField;

        private bool localFieldSpecified;

        private bool tollFreeField;

        private bool tollFreeFieldSpecified;

        private bool tollField;

        private bool tollFieldSpecified;

        private bool internationalField;

        private bool internationalFieldSpecified;

        private bool operatorAssistedField;

        private bool operatorAssistedFieldSpecified;

        private bool chargeableDirectoryAssistedField;

        private bool chargeableDirectoryAssistedFieldSpecified;

        private bool specialServicesIField;

        private bool specialServicesIFieldSpecified;

        private bool specialServicesIIField;

        private bool specialServicesIIFieldSpecified;

        private bool premiumServicesIField;

        private bool premiumServicesIFieldSpecified;

        private bool premiumServicesIIField;

        private bool premiumServicesIIFieldSpecified;

        private bool casualField;

        private bool casualFieldSpecified;

        private bool urlDialingField;

        private bool urlDialingFieldSpecified;

        private bool unknownField;

        private bool unknownFieldSpecified;

        public bool group
        {
            get
            {
                return this.groupField;
            }
            set
            {
                this.groupField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool groupSpecified
        {
            get
            {
                return this.groupFieldSpecified;
            }
            set
            {
                this.groupFieldSpecified = value;
            }
        }

        public bool local
        {
            get
            {
                return this.localField;
            }
            set
            {
                this.localField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool localSpecified
        {
            get
            {
                return this.localFieldSpecified;
            }
            set
            {
                this.localFieldSpecified = value;
            }
        }

        public bool tollFree
        {
            get
            {
                return this.tollFreeField;
            }
            set
            {
                this.tollFreeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tollFreeSpecified
        {
            get
            {
                return this.tollFreeFieldSpecified;
            }
            set
            {
                this.tollFreeFieldSpecified = value;
            }
        }

        public bool toll
        {
            get
            {
                return this.tollField;
            }
            set
            {
                this.tollField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tollSpecified
        {
            get
            {
                return this.tollFieldSpecified;
            }
            set
            {
                this.tollFieldSpecified = value;
            }
        }

        public bool international
        {
            get
            {
                return this.internationalField;
            }
            set
            {
                this.internationalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool internationalSpecified
        {
            get
            {
                return this.internationalFieldSpecified;
            }
            set
            {
                this.internationalFieldSpecified = value;
            }
        }

        public bool operatorAssisted
        {
            get
            {
                return this.operatorAssistedField;
            }
            set
            {
                this.operatorAssistedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool operatorAssistedSpecified
        {
            get
            {
                return this.operatorAssistedFieldSpecified;
            }
            set
            {
                this.operatorAssistedFieldSpecified = value;
            }
        }

        public bool chargeableDirectoryAssisted
        {
            get
            {
                return this.chargeableDirectoryAssistedField;
            }
            set
            {
                this.chargeableDirectoryAssistedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chargeableDirectoryAssistedSpecified
        {
            get
            {
                return this.chargeableDirectoryAssistedFieldSpecified;
            }
            set
            {
                this.chargeableDirectoryAssistedFieldSpecified = value;
            }
        }

        public bool specialServicesI
        {
            get
            {
                return this.specialServicesIField;
            }
            set
            {
                this.specialServicesIField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool specialServicesISpecified
        {
            get
            {
                return this.specialServicesIFieldSpecified;
            }
            set
            {
                this.specialServicesIFieldSpecified = value;
            }
        }

        public bool specialServicesII
        {
            get
            {
                return this.specialServicesIIField;
            }
            set
            {
                this.specialServicesIIField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool specialServicesIISpecified
        {
            get
            {
                return this.specialServicesIIFieldSpecified;
            }
            set
            {
                this.specialServicesIIFieldSpecified = value;
            }
        }

        public bool premiumServicesI
        {
            get
            {
                return this.premiumServicesIField;
            }
            set
            {
                this.premiumServicesIField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool premiumServicesISpecified
        {
            get
            {
                return this.premiumServicesIFieldSpecified;
            }
            set
            {
                this.premiumServicesIFieldSpecified = value;
            }
        }

        public bool premiumServicesII
        {
            get
            {
                return this.premiumServicesIIField;
            }
            set
            {
                this.premiumServicesIIField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool premiumServicesIISpecified
        {
            get
            {
                return this.premiumServicesIIFieldSpecified;
            }
            set
            {
                this.premiumServicesIIFieldSpecified = value;
            }
        }

        public bool casual
        {
            get
            {
                return this.casualField;
            }
            set
            {
                this.casualField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool casualSpecified
        {
            get
            {
                return this.casualFieldSpecified;
            }
            set
            {
                this.casualFieldSpecified = value;
            }
        }

        public bool urlDialing
        {
            get
            {
                return this.urlDialingField;
            }
            set
            {
                this.urlDialingField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool urlDialingSpecified
        {
            get
            {
                return this.urlDialingFieldSpecified;
            }
            set
            {
                this.urlDialingFieldSpecified = value;
            }
        }

        public bool unknown
        {
            get
            {
                return this.unknownField;
            }
            set
            {
                this.unknownField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unknownSpecified
        {
            get
            {
                return this.unknownFieldSpecified;
            }
            set
            {
                this.unknownFieldSpecified = value;
            }
        }
    }
}
