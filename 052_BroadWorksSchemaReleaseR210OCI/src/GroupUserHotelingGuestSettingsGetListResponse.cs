using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to GroupUserHotelingGuestSettingsGetListRequest.
    /// Returns a table of service users assigned the User Hoteling Guest Service within a group.
    /// The response has four columns: Service User Id, Last Name, First Name, and Calling Line ID Phone Number.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupUserHotelingGuestSettingsGetListResponse : OCIDataResponse
    {
        private OCITable userHotelingGuestTableField;

        /// <remarks/>
        public OCITable userHotelingGuestTable
        {
            get
            {
                return this.userHotelingGuestTableField;
            }
            set
            {
                this.userHotelingGuestTableField = value;
            }
        }
    }
}
