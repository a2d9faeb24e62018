using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The response to the UserSingleSignOnCreateDeviceTokenRequest.
    /// Returns the unique device token that can be used for device single sign on.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserSingleSignOnCreateDeviceTokenResponse : OCIDataResponse
    {
        private string deviceTokenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string deviceToken
        {
            get
            {
                return this.deviceTokenField;
            }
            set
            {
                this.deviceTokenField = value;
            }
        }
    }
}
