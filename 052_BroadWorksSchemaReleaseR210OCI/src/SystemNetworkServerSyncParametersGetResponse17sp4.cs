namespace BroadWorksSchema.Release.R21_0.OCI
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class SystemNetworkServerSyncParametersGetResponse17sp4 : OCIDataResponse
    {
        /// <remarks/>
        public bool enableSync { get; set; }

        /// <remarks/>
        public bool syncLinePorts { get; set; }

        /// <remarks/>
        public bool syncDeviceManagementInfo { get; set; }

        /// <remarks/>
        public bool syncTrunkGroups { get; set; }
    }
}
