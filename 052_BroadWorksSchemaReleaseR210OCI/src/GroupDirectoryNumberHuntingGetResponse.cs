using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupDirectoryNumberHuntingGetResponse : OCIDataResponse
    {

        private OCITable agentUserTableField;

        public OCITable agentUserTable
        {
            get
            {
                return this.agentUserTableField;
            }
            set
            {
                this.agentUserTableField = value;
            }
        }
    }
}
