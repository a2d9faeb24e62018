using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// ResponseToServiceProviderTrunkGroupGetRequest14sp1.
    /// 
    /// The response is either a ServiceProviderTrunkGroupGetResponse14sp1 or an ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class ServiceProviderTrunkGroupGetResponse14sp1 : OCIDataResponse {
        
        private UnboundedNonNegativeInt maxActiveCallsField;
        
        private UnboundedNonNegativeInt burstingMaxActiveCallsField;

        public UnboundedNonNegativeInt maxActiveCalls {
            get {
                return this.maxActiveCallsField;
            }
            set {
                this.maxActiveCallsField = value;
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
    }
}
