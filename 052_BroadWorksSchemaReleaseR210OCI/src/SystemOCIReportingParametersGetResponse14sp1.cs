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
    public class SystemOCIReportingParametersGetResponse14sp1 : OCIDataResponse
    {
        /// <remarks/>
        public int serverPort { get; set; }

        /// <remarks/>
        public bool enableConnectionPing { get; set; }

        /// <remarks/>
        public int connectionPingIntervalSeconds { get; set; }

        /// <remarks/>
        public bool alterPasswords { get; set; }

        /// <remarks/>
        public bool enablePublicIdentityReporting { get; set; }
    }
}
