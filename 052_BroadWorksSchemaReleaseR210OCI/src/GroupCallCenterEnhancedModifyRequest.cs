namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterEnhancedModifyRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool overrideAgentWrapUpTimeField;
        
        private bool overrideAgentWrapUpTimeFieldSpecified;
        
        private System.Nullable<int> wrapUpSecondsField;
        
        private bool wrapUpSecondsFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId {
            get {
                return this.serviceUserIdField;
            }
            set {
                this.serviceUserIdField = value;
            }
        }
        
        /// <remarks/>
        public bool overrideAgentWrapUpTime {
            get {
                return this.overrideAgentWrapUpTimeField;
            }
            set {
                this.overrideAgentWrapUpTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool overrideAgentWrapUpTimeSpecified {
            get {
                return this.overrideAgentWrapUpTimeFieldSpecified;
            }
            set {
                this.overrideAgentWrapUpTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> wrapUpSeconds {
            get {
                return this.wrapUpSecondsField;
            }
            set {
                this.wrapUpSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wrapUpSecondsSpecified {
            get {
                return this.wrapUpSecondsFieldSpecified;
            }
            set {
                this.wrapUpSecondsFieldSpecified = value;
            }
        }
    }
}
