namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemSIPDeviceTypeGetListRequest : OCIRequest
    {
        private int responseSizeLimitField;

        private bool responseSizeLimitFieldSpecified;

        private SearchCriteriaDeviceType[] searchCriteriaDeviceTypeField;

        private SearchCriteriaExactSignalingAddressType searchCriteriaExactSignalingAddressTypeField;

        /// <remarks/>
        public int responseSizeLimit
        {
            get
            {
                return this.responseSizeLimitField;
            }
            set
            {
                this.responseSizeLimitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool responseSizeLimitSpecified
        {
            get
            {
                return this.responseSizeLimitFieldSpecified;
            }
            set
            {
                this.responseSizeLimitFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("searchCriteriaDeviceType")]
        public SearchCriteriaDeviceType[] searchCriteriaDeviceType
        {
            get
            {
                return this.searchCriteriaDeviceTypeField;
            }
            set
            {
                this.searchCriteriaDeviceTypeField = value;
            }
        }

        /// <remarks/>
        public SearchCriteriaExactSignalingAddressType searchCriteriaExactSignalingAddressType
        {
            get
            {
                return this.searchCriteriaExactSignalingAddressTypeField;
            }
            set
            {
                this.searchCriteriaExactSignalingAddressTypeField = value;
            }
        }
    }
}
