using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The response to the ExternalAuthenticationCreateLoginTokenRequest.
    /// Returns a unique login token for automatic login to Administration Portal or User Portal.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ExternalAuthenticationCreateLoginTokenResponse : OCIDataResponse
    {
        private string loginTokenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string loginToken
        {
            get
            {
                return this.loginTokenField;
            }
            set
            {
                this.loginTokenField = value;
            }
        }
    }
}
