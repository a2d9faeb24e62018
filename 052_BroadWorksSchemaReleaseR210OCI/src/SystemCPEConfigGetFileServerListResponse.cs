namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCPEConfigGetFileServerListResponse : OCIDataResponse
    {
        private OCITable fileServerTableField;
        
        public OCITable fileServerTable
        {
            get
            {
                return this.fileServerTableField;
            }
            set
            {
                this.fileServerTableField = value;
            }
        }
    }
}
