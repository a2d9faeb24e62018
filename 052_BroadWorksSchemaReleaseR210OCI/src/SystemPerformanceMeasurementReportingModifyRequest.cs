namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemPerformanceMeasurementReportingModifyRequest : OCIRequest {
        
        private bool isActiveField;
        
        private bool isActiveFieldSpecified;
        
        private int reportingIntervalField;
        
        private bool reportingIntervalFieldSpecified;
        
        private bool resetMeasurementsAfterEachReportField;
        
        private bool resetMeasurementsAfterEachReportFieldSpecified;
        
        private bool reportEnterpriseField;
        
        private bool reportEnterpriseFieldSpecified;
        
        private bool reportServiceProviderField;
        
        private bool reportServiceProviderFieldSpecified;
        
        private bool reportDeviceField;
        
        private bool reportDeviceFieldSpecified;
        
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isActiveSpecified {
            get {
                return this.isActiveFieldSpecified;
            }
            set {
                this.isActiveFieldSpecified = value;
            }
        }
        
        public int reportingInterval {
            get {
                return this.reportingIntervalField;
            }
            set {
                this.reportingIntervalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportingIntervalSpecified {
            get {
                return this.reportingIntervalFieldSpecified;
            }
            set {
                this.reportingIntervalFieldSpecified = value;
            }
        }
        
        public bool resetMeasurementsAfterEachReport {
            get {
                return this.resetMeasurementsAfterEachReportField;
            }
            set {
                this.resetMeasurementsAfterEachReportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool resetMeasurementsAfterEachReportSpecified {
            get {
                return this.resetMeasurementsAfterEachReportFieldSpecified;
            }
            set {
                this.resetMeasurementsAfterEachReportFieldSpecified = value;
            }
        }
        
        public bool reportEnterprise {
            get {
                return this.reportEnterpriseField;
            }
            set {
                this.reportEnterpriseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportEnterpriseSpecified {
            get {
                return this.reportEnterpriseFieldSpecified;
            }
            set {
                this.reportEnterpriseFieldSpecified = value;
            }
        }
        
        public bool reportServiceProvider {
            get {
                return this.reportServiceProviderField;
            }
            set {
                this.reportServiceProviderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportServiceProviderSpecified {
            get {
                return this.reportServiceProviderFieldSpecified;
            }
            set {
                this.reportServiceProviderFieldSpecified = value;
            }
        }
        
        public bool reportDevice {
            get {
                return this.reportDeviceField;
            }
            set {
                this.reportDeviceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool reportDeviceSpecified {
            get {
                return this.reportDeviceFieldSpecified;
            }
            set {
                this.reportDeviceFieldSpecified = value;
            }
        }
    }
}
