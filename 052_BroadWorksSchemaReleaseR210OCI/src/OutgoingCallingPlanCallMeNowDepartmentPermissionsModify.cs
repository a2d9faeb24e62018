namespace BroadWorksSchema.Release.R21_0.OCI
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OutgoingCallingPlanCallMeNowDepartmentPermissionsModify
    {

        private DepartmentKey departmentKeyField;

        private OutgoingCallingPlanCallMeNowPermissionsModify permissionsField;

        public DepartmentKey departmentKey
        {
            get
            {
                return this.departmentKeyField;
            }
            set
            {
                this.departmentKeyField = value;
            }
        }

        public OutgoingCallingPlanCallMeNowPermissionsModify permissions
        {
            get
            {
                return this.permissionsField;
            }
            set
            {
                this.permissionsField = value;
            }
        }
    }
}
