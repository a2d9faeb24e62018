namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCallRecordingGetPlatformListResponse20sp1 : OCIDataResponse
    {
        private string systemDefaultField;
        private OCITable callRecordingPlatformTableField;

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string systemDefault
        {
            get
            {
                return this.systemDefaultField;
            }
            set
            {
                this.systemDefaultField = value;
            }
        }

        public OCITable callRecordingPlatformTable
        {
            get
            {
                return this.callRecordingPlatformTableField;
            }
            set
            {
                this.callRecordingPlatformTableField = value;
            }
        }
    }
}
