namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemTrunkGroupUserCreationTaskGetListResponse : OCIDataResponse
    {
        private OCITable taskTableField;

        public OCITable taskTable
        {
            get
            {
                return this.taskTableField;
            }
            set
            {
                this.taskTableField = value;
            }
        }
    }
}
