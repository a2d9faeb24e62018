using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Retrieve personality specific announcement settings for
    /// the Group &gt; Call Center &gt; Modify Agent &gt; Announcement page.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointGetAnnouncementRequest19 : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private string serviceUserIdField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceUserId
        {
            get
            {
                return this.serviceUserIdField;
            }
            set
            {
                this.serviceUserIdField = value;
            }
        }
    }
}
