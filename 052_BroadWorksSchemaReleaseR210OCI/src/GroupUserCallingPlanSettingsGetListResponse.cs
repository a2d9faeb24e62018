using System.Xml.Serialization;
using Brivevan.Cs.Mod.BroadWorks;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <summary>
    /// The response to the GroupUserCallingPlanSettingsGetListRequest.
    /// Returns a table of the service users with their Calling Plan Service settings.
    /// The response has six columns: service user id, last name, first name, calling line id phone number, network class of service, and alternate numbers.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupUserCallingPlanSettingsGetListResponse : OCIDataResponse
    {
        private OCITable userCallingPlanTableField;

        /// <remarks/>
        public OCITable userCallingPlanTable
        {
            get
            {
                return this.userCallingPlanTableField;
            }
            set
            {
                this.userCallingPlanTableField = value;
            }
        }
    }
}
