namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupTrunkGroupModifyRequest14sp9 : OCIRequest {
        
        private string serviceProviderIdField;
        
        private string groupIdField;
        
        private int maxActiveCallsField;
        
        private bool maxActiveCallsFieldSpecified;
        
        private UnboundedNonNegativeInt burstingMaxActiveCallsField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string groupId {
            get {
                return this.groupIdField;
            }
            set {
                this.groupIdField = value;
            }
        }
        
        /// <remarks/>
        public int maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxActiveCallsSpecified {
            get {
                return this.maxActiveCallsFieldSpecified;
            }
            set {
                this.maxActiveCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public UnboundedNonNegativeInt burstingMaxActiveCalls {
            get {
                return this.burstingMaxActiveCallsField;
            }
            set {
                this.burstingMaxActiveCallsField = value;
            }
        }
    }
}
