namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemBroadWorksMobilityGetResponse21 : OCIDataResponse
    {
        
        private bool enableLocationServicesField;
        
        private bool enableMSRNLookupField;
        
        private bool enableMobileStateCheckingField;
        
        private bool denyCallOriginationsField;
        
        private bool denyCallTerminationsField;
        
        private int imrnTimeoutMillisecndsField;

        /// <remarks/>
        public bool enableLocationServices
        {
            get
            {
                return this.enableLocationServicesField;
            }
            set
            {
                this.enableLocationServicesField = value;
            }
        }

        /// <remarks/>
        public bool enableMSRNLookup
        {
            get
            {
                return this.enableMSRNLookupField;
            }
            set
            {
                this.enableMSRNLookupField = value;
            }
        }

        /// <remarks/>
        public bool enableMobileStateChecking
        {
            get
            {
                return this.enableMobileStateCheckingField;
            }
            set
            {
                this.enableMobileStateCheckingField = value;
            }
        }

        /// <remarks/>
        public bool denyCallOriginations
        {
            get
            {
                return this.denyCallOriginationsField;
            }
            set
            {
                this.denyCallOriginationsField = value;
            }
        }

        /// <remarks/>
        public bool denyCallTerminations
        {
            get
            {
                return this.denyCallTerminationsField;
            }
            set
            {
                this.denyCallTerminationsField = value;
            }
        }

        /// <remarks/>
        public int imrnTimeoutMillisecnds
        {
            get
            {
                return this.imrnTimeoutMillisecndsField;
            }
            set
            {
                this.imrnTimeoutMillisecndsField = value;
            }
        }
    }
}
