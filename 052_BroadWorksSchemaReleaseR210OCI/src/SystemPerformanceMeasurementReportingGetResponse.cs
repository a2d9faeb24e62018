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
    public class SystemPerformanceMeasurementReportingGetResponse : OCIDataResponse
    {
        /// <remarks/>
        public bool isActive { get; set; }

        /// <remarks/>
        public int reportingInterval { get; set; }

        /// <remarks/>
        public bool resetMeasurementsAfterEachReport { get; set; }

        /// <remarks/>
        public bool reportEnterprise { get; set; }

        /// <remarks/>
        public bool reportServiceProvider { get; set; }

        /// <remarks/>
        public bool reportDevice { get; set; }
    }
}
