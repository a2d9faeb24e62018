using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The response to the GroupShInterfaceGetUserListRequest21sp1.
    /// Returns a list of user IDs configured for Sh Interface monitoring.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupShInterfaceGetUserListResponse21sp1 : OCIDataResponse
    {
        private ShInterfaceUserListEntry21sp1[] entryField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("entry")]
        public ShInterfaceUserListEntry21sp1[] entry
        {
            get
            {
                return this.entryField;
            }
            set
            {
                this.entryField = value;
            }
        }
    }
}
