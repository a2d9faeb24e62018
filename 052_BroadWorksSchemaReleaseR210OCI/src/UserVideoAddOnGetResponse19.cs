using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// ResponseToUserVideoAddOnGetRequest19.
    /// 
    /// The response is either a UserVideoAddOnGetResponse19 or an ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class UserVideoAddOnGetResponse19 : OCIDataResponse {
        
        private bool isActiveField;
        
        private int maxOriginatingCallDelaySecondsField;

        private AccessDeviceEndpointWithPortNumberRead accessDeviceEndpointField;

        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        public int maxOriginatingCallDelaySeconds {
            get {
                return this.maxOriginatingCallDelaySecondsField;
            }
            set {
                this.maxOriginatingCallDelaySecondsField = value;
            }
        }

        public AccessDeviceEndpointWithPortNumberRead accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }
    }
}
