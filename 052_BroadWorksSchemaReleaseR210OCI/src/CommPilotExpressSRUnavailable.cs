using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Comm Pilot Express Service Request element containing parameters used to
    ///redirect incoming calls when unavailable.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CommPilotExpressSRUnavailable {
        private CommPilotExpressSRRedirectionWithException incomingCallsField;
        
        private CommPilotExpressSREmailNotify incomingCallNotifyField;
        
        /// <remarks/>
        public CommPilotExpressSRRedirectionWithException incomingCalls {
            get {
                return this.incomingCallsField;
            }
            set {
                this.incomingCallsField = value;
            }
        }
        
        /// <remarks/>
        public CommPilotExpressSREmailNotify incomingCallNotify {
            get {
                return this.incomingCallNotifyField;
            }
            set {
                this.incomingCallNotifyField = value;
            }
        }
    }
}
