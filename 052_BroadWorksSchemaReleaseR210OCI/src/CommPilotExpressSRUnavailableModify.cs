using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <summary>
    ///Comm Pilot Express Service Request modify element containing parameters used to
    ///redirect incoming calls when unavailable
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CommPilotExpressSRUnavailableModify {
		
		private CommPilotExpressSRRedirectionWithExceptionModify incomingCallsField;
        
        private CommPilotExpressSREmailNotifyModify incomingCallNotifyField;
        
        /// <remarks/>
        public CommPilotExpressSRRedirectionWithExceptionModify incomingCalls {
            get {
                return this.incomingCallsField;
            }
            set {
                this.incomingCallsField = value;
            }
        }
        
        /// <remarks/>
        public CommPilotExpressSREmailNotifyModify incomingCallNotify {
            get {
                return this.incomingCallNotifyField;
            }
            set {
                this.incomingCallNotifyField = value;
            }
        }
    }
}
