namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class OutgoingCallingPlanCallMeNowDepartmentPermissions
    {

        private DepartmentKey departmentKeyField;

        private string departmentNameField;

        private OutgoingCallingPlanCallMeNowPermissions permissionsField;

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

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string departmentName
        {
            get
            {
                return this.departmentNameField;
            }
            set
            {
                this.departmentNameField = value;
            }
        }

        public OutgoingCallingPlanCallMeNowPermissions permissions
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
