namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemNetworkServerSyncParametersGetResponse16 : OCIDataResponse
    {
        private bool enableSyncField;

        private bool syncLinePortsField;

        private bool syncDeviceManagementInfoField;

        public bool enableSync
        {
            get
            {
                return this.enableSyncField;
            }
            set
            {
                this.enableSyncField = value;
            }
        }

        public bool syncLinePorts
        {
            get
            {
                return this.syncLinePortsField;
            }
            set
            {
                this.syncLinePortsField = value;
            }
        }

        public bool syncDeviceManagementInfo
        {
            get
            {
                return this.syncDeviceManagementInfoField;
            }
            set
            {
                this.syncDeviceManagementInfoField = value;
            }
        }
    }
}
