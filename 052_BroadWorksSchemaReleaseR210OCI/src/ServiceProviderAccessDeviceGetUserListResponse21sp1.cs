using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The response to the ServiceProviderAccessDeviceGetUserListRequest21sp1.
    /// Returns a table of users served by the service provider's access device..
    /// Column Headings: User Id / Phone Number / Last Name / First Name / Hiragana Last Name / Hiragana First Name / Endpoint Type / Status.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ServiceProviderAccessDeviceGetUserListResponse21sp1 : OCIDataResponse
    {
        private OCITable deviceUserTableField;

        /// <remarks/>
        public OCITable deviceUserTable
        {
            get
            {
                return this.deviceUserTableField;
            }
            set
            {
                this.deviceUserTableField = value;
            }
        }
    }
}
