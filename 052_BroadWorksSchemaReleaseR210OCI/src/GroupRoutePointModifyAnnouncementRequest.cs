using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to modify the personality specific announcement settings in
    /// the Group &gt; Call Center &gt; Modify Agent &gt; Announcement page.
    /// 
    /// Replaced by: GroupRoutePointModifyAnnouncementRequest17 in AS data mode
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointModifyAnnouncementRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private string serviceUserIdField;

        private CallCenterMediaOnHoldSourceModify17 mediaOnHoldSourceField;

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
        
        public CallCenterMediaOnHoldSourceModify17 mediaOnHoldSource
        {
            get
            {
                return this.mediaOnHoldSourceField;
            }
            set
            {
                this.mediaOnHoldSourceField = value;
            }
        }
    }
}
