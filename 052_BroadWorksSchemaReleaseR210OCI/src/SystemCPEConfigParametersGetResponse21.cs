namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    /// <summary>
    /// Response to SystemCPEConfigParametersGetRequest21.
    ///         The response contains the system CPE configuration parameters.
    ///         
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCPEConfigParametersGetResponse21 : OCIDataResponse
    {
        private bool enableIPDeviceManagementField;
        
        private int ftpConnectTimeoutSecondsField;
        
        private int ftpFileTransferTimeoutSecondsField;
        
        private int pauseBetweenFileRebuildMillisecondsField;
        
        private string deviceAccessAppServerClusterNameField;
        
        private int minTimeBetweenResetMillisecondsField;
        
        private bool alwaysPushFilesOnRebuildField;
        
        private int maxFileOperationRetryAttemptsField;
        
        private bool enableAutoRebuildConfigField;
        
        private int eventQueueSizeField;
        
        private bool allowDeviceCredentialsRetrievalField;
        
        /// <summary>
        /// Enables the IP Device Management?
        /// </summary>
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
        
        /// <summary>
        /// Defines the maximum amount of time (in seconds) that the server will wait to connect 
        ///           to an FTP server.
        /// </summary>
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
        
        /// <summary>
        /// Defines the maximum amount of time (in seconds) that the server will wait to complete file 
        ///           transfer to the FTP server.
        /// </summary>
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
        
        /// <summary>
        /// Pause time between rebuilding dirty files after a Device Management Event.
        /// </summary>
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
        
        /// <summary>
        ///            It is the cluster name for the application server that is used for device management.
        ///            
        /// </summary>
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
        
        /// <summary>
        /// Minimum time between two consecutive device resets in milliseconds.
        /// </summary>
        public int minTimeBetweenResetMilliseconds
        {
            get
            {
                return this.minTimeBetweenResetMillisecondsField;
            }
            set
            {
                this.minTimeBetweenResetMillisecondsField = value;
            }
        }
        
        /// <summary>
        /// Defines if the server will (re)push all files to devices or only the files that changed 
        ///             since last push.
        /// </summary>
        public bool alwaysPushFilesOnRebuild
        {
            get
            {
                return this.alwaysPushFilesOnRebuildField;
            }
            set
            {
                this.alwaysPushFilesOnRebuildField = value;
            }
        }
        
        /// <summary>
        /// Maximum number of times the server will retry a FTP file operation 
        ///             (get, put, verify, etc).
        /// </summary>
        public int maxFileOperationRetryAttempts
        {
            get
            {
                return this.maxFileOperationRetryAttemptsField;
            }
            set
            {
                this.maxFileOperationRetryAttemptsField = value;
            }
        }
        
        /// <summary>
        /// Allow service providers to enable or disable auto file rebuild 
        ///             and push when server event queue is clear.
        /// </summary>
        public bool enableAutoRebuildConfig
        {
            get
            {
                return this.enableAutoRebuildConfigField;
            }
            set
            {
                this.enableAutoRebuildConfigField = value;
            }
        }
        
        /// <summary>
        /// Defines the maximum queue size for the device management event queue.
        ///             The device management event queue is not allowed to exceed this value.
        /// </summary>
        public int eventQueueSize
        {
            get
            {
                return this.eventQueueSizeField;
            }
            set
            {
                this.eventQueueSizeField = value;
            }
        }
        
        /// <summary>
        /// Enables the service provider to enable or disable device access credentials retrieval.
        /// </summary>
        public bool allowDeviceCredentialsRetrieval
        {
            get
            {
                return this.allowDeviceCredentialsRetrievalField;
            }
            set
            {
                this.allowDeviceCredentialsRetrievalField = value;
            }
        }
    }
}
