namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointBouncedCallGetResponse : OCIDataResponse {
        
        private bool isActiveField;
        
        private int numberOfRingsBeforeBouncingCallField;
        
        private bool enableTransferField;
        
        private bool enableTransferFieldSpecified;
        
        private string transferPhoneNumberField;
        
        private bool bounceCallWhenAgentUnavailableField;
        
        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public int numberOfRingsBeforeBouncingCall {
            get {
                return this.numberOfRingsBeforeBouncingCallField;
            }
            set {
                this.numberOfRingsBeforeBouncingCallField = value;
            }
        }
        
        /// <remarks/>
        public bool enableTransfer {
            get {
                return this.enableTransferField;
            }
            set {
                this.enableTransferField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableTransferSpecified {
            get {
                return this.enableTransferFieldSpecified;
            }
            set {
                this.enableTransferFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string transferPhoneNumber {
            get {
                return this.transferPhoneNumberField;
            }
            set {
                this.transferPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool bounceCallWhenAgentUnavailable {
            get {
                return this.bounceCallWhenAgentUnavailableField;
            }
            set {
                this.bounceCallWhenAgentUnavailableField = value;
            }
        }
    }
}
