namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderHPBXAlternateCarrierSelectionModifyRequest : OCIRequest {

        private string serviceProviderIdField;

        private bool processCbcCarrierSelectionField;

        private bool processCbcCarrierSelectionFieldSpecified;

        private string preselectedLocalCarrierField;

        private string preselectedDistantCarrierField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        public bool processCbcCarrierSelection {
            get {
                return this.processCbcCarrierSelectionField;
            }
            set {
                this.processCbcCarrierSelectionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool processCbcCarrierSelectionSpecified {
            get {
                return this.processCbcCarrierSelectionFieldSpecified;
            }
            set {
                this.processCbcCarrierSelectionFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string preselectedLocalCarrier {
            get {
                return this.preselectedLocalCarrierField;
            }
            set {
                this.preselectedLocalCarrierField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string preselectedDistantCarrier {
            get {
                return this.preselectedDistantCarrierField;
            }
            set {
                this.preselectedDistantCarrierField = value;
            }
        }
    }
}
