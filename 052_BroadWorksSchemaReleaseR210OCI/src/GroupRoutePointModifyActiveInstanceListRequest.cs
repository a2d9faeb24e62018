using System;
using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// Request to modify the list of active user services for a Call Center in the Group &gt; Call Center &gt; Activate Features page.
    /// The following services are configurable (if the service is authorized and assigned to the group):
    /// Call Center.
    /// </summary>
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupRoutePointModifyActiveInstanceListRequest : BroadWorksSchema.Release.R21_0.OCI.OCIRequest
    {
        private ServiceActivation[] serviceActivationField;

        [System.Xml.Serialization.XmlElementAttribute("serviceActivation")]
        public ServiceActivation[] serviceActivation
        {
            get
            {
                return this.serviceActivationField;
            }
            set
            {
                this.serviceActivationField = value;
            }
        }
    }
}
