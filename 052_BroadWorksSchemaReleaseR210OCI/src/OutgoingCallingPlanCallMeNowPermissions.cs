namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OutgoingCallingPlanCallMeNowPermissions
    {

        private bool groupField;

        private bool localField;

        private bool tollFreeField;

        private bool tollField;

        private bool internationalField;

        private bool operatorAssistedField;

        private bool chargeableDirectoryAssistedField;

        private bool specialServicesIField;

        private bool specialServicesIIField;

        private bool premiumServicesIField;

        private bool premiumServicesIIField;

        private bool casualField;

        private bool urlDialingField;

        private bool unknownField;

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
    }
}
