namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    using System;


    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSimultaneousRingPersonalModifyRequest14sp4 : OCIRequest {
        
        private string userIdField;
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private SimultaneousRingSelection incomingCallsField;
        
        private bool incomingCallsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public SimultaneousRingSelection incomingCalls {
            get {
                return this.incomingCallsField;
            }
            set {
                this.incomingCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool incomingCallsSpecified {
            get {
                return this.incomingCallsFieldSpecified;
            }
            set {
                this.incomingCallsFieldSpecified = value;
            }
        }
    }
}
