using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The response to the GroupUserCallForwardingSettingsGetListRequest.
    /// Returns a table of users of the group with the Call Forwarding Always service.
    /// The response has seven columns: User Id, Last Name, First Name, Calling Line ID Phone Number, Network Class of Service, Call Forwarding Always Status, and Forward-to Phone Number.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupUserCallForwardingSettingsGetListResponse : OCIDataResponse
    {
        private OCITable userCallForwardingTableField;

        /// <remarks/>
        public OCITable userCallForwardingTable
        {
            get
            {
                return this.userCallForwardingTableField;
            }
            set
            {
                this.userCallForwardingTableField = value;
            }
        }
    }
}
