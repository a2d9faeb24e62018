namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupCallCenterAddSupervisorListRequest : OCIRequest
    {

        private string serviceUserIdField;

        private string[] supervisorUserIdField;

        /// <remarks/>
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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("supervisorUserId", DataType="token")]
        public string[] supervisorUserId
        {
            get
            {
                return this.supervisorUserIdField;
            }
            set
            {
                this.supervisorUserIdField = value;
            }
        }
    }
}
