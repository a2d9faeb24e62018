namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCPEConfigParametersGetResponse : OCIDataResponse
    {
        private bool enableIPDeviceManagementField;
        private int ftpConnectTimeoutSecondsField;
        private int ftpFileTransferTimeoutSecondsField;
        
        public bool enableIPDeviceManagement
        {
            get
            {
                return this.enableIPDeviceManagementField;
            }
            set
            {
                this.enableIPDeviceManagementField = value;
            }
        }
        
        public int ftpConnectTimeoutSeconds
        {
            get
            {
                return this.ftpConnectTimeoutSecondsField;
            }
            set
            {
                this.ftpConnectTimeoutSecondsField = value;
            }
        }
        
        public int ftpFileTransferTimeoutSeconds
        {
            get
            {
                return this.ftpFileTransferTimeoutSecondsField;
            }
            set
            {
                this.ftpFileTransferTimeoutSecondsField = value;
            }
        }
    }
}
