using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// ResponseToUserTwoStageDialingGetRequest13mp20.
    /// 
    /// The response is either a UserTwoStageDialingGetResponse13Mp20 or an ErrorResponse.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    public class UserTwoStageDialingGetResponse13Mp20 : OCIDataResponse {
        
        private bool isActiveField;

        private bool allowActivationWithUserAddressesField;

        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }

        public bool allowActivationWithUserAddresses {
            get {
                return this.allowActivationWithUserAddressesField;
            }
            set {
                this.allowActivationWithUserAddressesField = value;
            }
        }
    }
}
