using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// ResponseToGroupTrunkGroupGetRequest14sp9.
    /// 
    /// The response is either GroupTrunkGroupGetResponse14sp9 or ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class GroupTrunkGroupGetResponse14sp9 : OCIDataResponse {
        
        private int maxActiveCallsField;
        
        private UnboundedNonNegativeInt maxAvailableActiveCallsField;
        
        private UnboundedNonNegativeInt burstingMaxActiveCallsField;

        private UnboundedNonNegativeInt burstingMaxAvailableActiveCallsField;

        public int maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
            }
        }

        public UnboundedNonNegativeInt maxAvailableActiveCalls {
            get {
                return this.maxAvailableActiveCallsField;
            }
            set {
                this.maxAvailableActiveCallsField = value;
            }
        }

        public UnboundedNonNegativeInt burstingMaxActiveCalls {
            get {
                return this.burstingMaxActiveCallsField;
            }
            set {
                this.burstingMaxActiveCallsField = value;
            }
        }

        public UnboundedNonNegativeInt burstingMaxAvailableActiveCalls {
            get {
                return this.burstingMaxAvailableActiveCallsField;
            }
            set {
                this.burstingMaxAvailableActiveCallsField = value;
            }
        }
    }
}
