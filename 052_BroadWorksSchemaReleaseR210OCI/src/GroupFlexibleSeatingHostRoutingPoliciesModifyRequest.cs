using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;
namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupFlexibleSeatingHostRoutingPoliciesModifyRequest : OCIRequest {
        
        private string serviceUserIdField;
        
        private bool allowEmergencyCallsField;
        
        private bool allowEmergencyCallsFieldSpecified;
        
        private bool allowCallsToVoicePortalField;
        
        private bool allowCallsToVoicePortalFieldSpecified;
        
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
        public bool allowEmergencyCalls {
            get {
                return this.allowEmergencyCallsField;
            }
            set {
                this.allowEmergencyCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowEmergencyCallsSpecified {
            get {
                return this.allowEmergencyCallsFieldSpecified;
            }
            set {
                this.allowEmergencyCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowCallsToVoicePortal {
            get {
                return this.allowCallsToVoicePortalField;
            }
            set {
                this.allowCallsToVoicePortalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowCallsToVoicePortalSpecified {
            get {
                return this.allowCallsToVoicePortalFieldSpecified;
            }
            set {
                this.allowCallsToVoicePortalFieldSpecified = value;
            }
        }
    }
}
