namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemDialPlanPolicyGetAccessCodeResponse : OCIDataResponse
    {

        private bool includeCodeForNetworkTranslationsAndRoutingField;

        private bool includeCodeForScreeningServicesField;

        private bool enableSecondaryDialToneField;

        private string descriptionField;

        /// <remarks/>
        public bool includeCodeForNetworkTranslationsAndRouting
        {
            get
            {
                return this.includeCodeForNetworkTranslationsAndRoutingField;
            }
            set
            {
                this.includeCodeForNetworkTranslationsAndRoutingField = value;
            }
        }

        /// <remarks/>
        public bool includeCodeForScreeningServices
        {
            get
            {
                return this.includeCodeForScreeningServicesField;
            }
            set
            {
                this.includeCodeForScreeningServicesField = value;
            }
        }

        /// <remarks/>
        public bool enableSecondaryDialTone
        {
            get
            {
                return this.enableSecondaryDialToneField;
            }
            set
            {
                this.enableSecondaryDialToneField = value;
            }
        }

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
    }
}
