using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace BroadWorksSchema.Release.R21_0.OCI
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCPEConfigParametersGetResponse20 : OCIDataResponse {
        
        private bool enableIPDeviceManagementField;

        private int ftpConnectTimeoutSecondsField;

        private int ftpFileTransferTimeoutSecondsField;

        private int pauseBetweenFileRebuildMillisecondsField;

        private int maxBusyTimeMinutesField;
        
        private string deviceAccessAppServerClusterNameField;

        public bool enableIPDeviceManagement {
            get {
                return this.enableIPDeviceManagementField;
            }
            set {
                this.enableIPDeviceManagementField = value;
            }
        }
        
        public int ftpConnectTimeoutSeconds {
            get {
                return this.ftpConnectTimeoutSecondsField;
            }
            set {
                this.ftpConnectTimeoutSecondsField = value;
            }
        }
        
        public int ftpFileTransferTimeoutSeconds {
            get {
                return this.ftpFileTransferTimeoutSecondsField;
            }
            set {
                this.ftpFileTransferTimeoutSecondsField = value;
            }
        }
        
        public int pauseBetweenFileRebuildMilliseconds {
            get {
                return this.pauseBetweenFileRebuildMillisecondsField;
            }
            set {
                this.pauseBetweenFileRebuildMillisecondsField = value;
            }
        }
        
        public int maxBusyTimeMinutes {
            get {
                return this.maxBusyTimeMinutesField;
            }
            set {
                this.maxBusyTimeMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string deviceAccessAppServerClusterName {
            get {
                return this.deviceAccessAppServerClusterNameField;
            }
            set {
                this.deviceAccessAppServerClusterNameField = value;
            }
        }
    }
}
