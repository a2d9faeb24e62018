using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to modify the DNIS announcement settings for a Call Center in the Group &gt; Call Center &gt; Modify DNIS &gt; Music On Hold tab.
    /// 
    /// Replaced by: GroupRoutePointModifyDNISAnnouncementRequest17 in AS data mode
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointModifyDNISAnnouncementRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private DNISKey dnisKeyField;

        private CallCenterMediaOnHoldSourceModify17 mediaOnHoldSourceField;

        public DNISKey dnisKey
        {
            get
            {
                return this.dnisKeyField;
            }
            set
            {
                this.dnisKeyField = value;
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
