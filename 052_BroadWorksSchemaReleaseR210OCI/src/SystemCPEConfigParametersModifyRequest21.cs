namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SystemCPEConfigParametersModifyRequest21 : OCIRequest {
        
        private bool enableIPDeviceManagementField;
        
        private bool enableIPDeviceManagementFieldSpecified;
        
        private int ftpConnectTimeoutSecondsField;
        
        private bool ftpConnectTimeoutSecondsFieldSpecified;
        
        private int ftpFileTransferTimeoutSecondsField;
        
        private bool ftpFileTransferTimeoutSecondsFieldSpecified;
        
        private int pauseBetweenFileRebuildMillisecondsField;
        
        private bool pauseBetweenFileRebuildMillisecondsFieldSpecified;
        
        private string deviceAccessAppServerClusterNameField;
        
        private int minTimeBetweenResetMillisecondsField;
        
        private bool minTimeBetweenResetMillisecondsFieldSpecified;
        
        private bool alwaysPushFilesOnRebuildField;
        
        private bool alwaysPushFilesOnRebuildFieldSpecified;
        
        private int maxFileOperationRetryAttemptsField;
        
        private bool maxFileOperationRetryAttemptsFieldSpecified;
        
        private bool enableAutoRebuildConfigField;
        
        private bool enableAutoRebuildConfigFieldSpecified;
        
        private int eventQueueSizeField;
        
        private bool eventQueueSizeFieldSpecified;
        
        private bool allowDeviceCredentialsRetrievalField;
        
        private bool allowDeviceCredentialsRetrievalFieldSpecified;
        
        /// <remarks/>
        public bool enableIPDeviceManagement {
            get {
                return this.enableIPDeviceManagementField;
            }
            set {
                this.enableIPDeviceManagementField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableIPDeviceManagementSpecified {
            get {
                return this.enableIPDeviceManagementFieldSpecified;
            }
            set {
                this.enableIPDeviceManagementFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int ftpConnectTimeoutSeconds {
            get {
                return this.ftpConnectTimeoutSecondsField;
            }
            set {
                this.ftpConnectTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ftpConnectTimeoutSecondsSpecified {
            get {
                return this.ftpConnectTimeoutSecondsFieldSpecified;
            }
            set {
                this.ftpConnectTimeoutSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int ftpFileTransferTimeoutSeconds {
            get {
                return this.ftpFileTransferTimeoutSecondsField;
            }
            set {
                this.ftpFileTransferTimeoutSecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ftpFileTransferTimeoutSecondsSpecified {
            get {
                return this.ftpFileTransferTimeoutSecondsFieldSpecified;
            }
            set {
                this.ftpFileTransferTimeoutSecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int pauseBetweenFileRebuildMilliseconds {
            get {
                return this.pauseBetweenFileRebuildMillisecondsField;
            }
            set {
                this.pauseBetweenFileRebuildMillisecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool pauseBetweenFileRebuildMillisecondsSpecified {
            get {
                return this.pauseBetweenFileRebuildMillisecondsFieldSpecified;
            }
            set {
                this.pauseBetweenFileRebuildMillisecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string deviceAccessAppServerClusterName {
            get {
                return this.deviceAccessAppServerClusterNameField;
            }
            set {
                this.deviceAccessAppServerClusterNameField = value;
            }
        }
        
        /// <remarks/>
        public int minTimeBetweenResetMilliseconds {
            get {
                return this.minTimeBetweenResetMillisecondsField;
            }
            set {
                this.minTimeBetweenResetMillisecondsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minTimeBetweenResetMillisecondsSpecified {
            get {
                return this.minTimeBetweenResetMillisecondsFieldSpecified;
            }
            set {
                this.minTimeBetweenResetMillisecondsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool alwaysPushFilesOnRebuild {
            get {
                return this.alwaysPushFilesOnRebuildField;
            }
            set {
                this.alwaysPushFilesOnRebuildField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool alwaysPushFilesOnRebuildSpecified {
            get {
                return this.alwaysPushFilesOnRebuildFieldSpecified;
            }
            set {
                this.alwaysPushFilesOnRebuildFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int maxFileOperationRetryAttempts {
            get {
                return this.maxFileOperationRetryAttemptsField;
            }
            set {
                this.maxFileOperationRetryAttemptsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFileOperationRetryAttemptsSpecified {
            get {
                return this.maxFileOperationRetryAttemptsFieldSpecified;
            }
            set {
                this.maxFileOperationRetryAttemptsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool enableAutoRebuildConfig {
            get {
                return this.enableAutoRebuildConfigField;
            }
            set {
                this.enableAutoRebuildConfigField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool enableAutoRebuildConfigSpecified {
            get {
                return this.enableAutoRebuildConfigFieldSpecified;
            }
            set {
                this.enableAutoRebuildConfigFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int eventQueueSize {
            get {
                return this.eventQueueSizeField;
            }
            set {
                this.eventQueueSizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool eventQueueSizeSpecified {
            get {
                return this.eventQueueSizeFieldSpecified;
            }
            set {
                this.eventQueueSizeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool allowDeviceCredentialsRetrieval {
            get {
                return this.allowDeviceCredentialsRetrievalField;
            }
            set {
                this.allowDeviceCredentialsRetrievalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allowDeviceCredentialsRetrievalSpecified {
            get {
                return this.allowDeviceCredentialsRetrievalFieldSpecified;
            }
            set {
                this.allowDeviceCredentialsRetrievalFieldSpecified = value;
            }
        }
    }
}
