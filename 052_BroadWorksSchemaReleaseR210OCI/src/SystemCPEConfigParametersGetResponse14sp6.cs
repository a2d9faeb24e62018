namespace BroadWorksSchema.Release.R21_0.OCI
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCPEConfigParametersGetResponse14sp6 : OCIDataResponse
    {

        private bool enableIPDeviceManagementField;

        private int ftpConnectTimeoutSecondsField;

        private int ftpFileTransferTimeoutSecondsField;

        private int pauseBetweenFileRebuildMillisecondsField;

        private int maxBusyTimeMinutesField;

        private string deviceAccessAppServerClusterNameField;

        private object itemField;

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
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

        /// <remarks/>
        public int pauseBetweenFileRebuildMilliseconds
        {
            get
            {
                return this.pauseBetweenFileRebuildMillisecondsField;
            }
            set
            {
                this.pauseBetweenFileRebuildMillisecondsField = value;
            }
        }

        /// <remarks/>
        public int maxBusyTimeMinutes
        {
            get
            {
                return this.maxBusyTimeMinutesField;
            }
            set
            {
                this.maxBusyTimeMinutesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessAppServerClusterName
        {
            get
            {
                return this.deviceAccessAppServerClusterNameField;
            }
            set
            {
                this.deviceAccessAppServerClusterNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fileRebuildDaily", typeof(SystemCPEConfigParametersGetResponse14sp6FileRebuildDaily))]
        [System.Xml.Serialization.XmlElementAttribute("fileRebuildHourly", typeof(SystemCPEConfigParametersGetResponse14sp6FileRebuildHourly))]
        [System.Xml.Serialization.XmlElementAttribute("fileRebuildImmediate", typeof(object))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
