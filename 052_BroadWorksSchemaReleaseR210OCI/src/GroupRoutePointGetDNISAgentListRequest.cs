using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to get a list of Call Center DNIS Agents.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointGetDNISAgentListRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private DNISKey dnisKeyField;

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
    }
}
