using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Response to GroupUserCallWaitingSettingsGetListRequest.
    /// Returns a table of users of the group with the Call Waiting service assigned and with its activation status.
    /// The response has six columns: User Id, Last Name, First Name, Calling Line ID Phone Number, Network Class of Service, and Activated.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupUserCallWaitingSettingsGetListResponse : OCIDataResponse
    {
        private OCITable userCallWaitingTableField;

        /// <remarks/>
        public OCITable userCallWaitingTable
        {
            get
            {
                return this.userCallWaitingTableField;
            }
            set
            {
                this.userCallWaitingTableField = value;
            }
        }
    }
}
