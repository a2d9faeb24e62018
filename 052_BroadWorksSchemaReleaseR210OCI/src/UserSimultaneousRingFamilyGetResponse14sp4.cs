namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserSimultaneousRingFamilyGetResponse14sp4 : OCIDataResponse {
        
        private bool isActiveField;
        
        private SimultaneousRingSelection incomingCallsField;
        
        private OCITable phoneNumberTableField;
        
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
        public SimultaneousRingSelection incomingCalls {
            get {
                return this.incomingCallsField;
            }
            set {
                this.incomingCallsField = value;
            }
        }
        
        /// <remarks/>
        public OCITable phoneNumberTable {
            get {
                return this.phoneNumberTableField;
            }
            set {
                this.phoneNumberTableField = value;
            }
        }
    }
}
