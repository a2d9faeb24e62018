namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallCenterEnhancedReportingModifyRequest : OCIRequest {
        
        private bool archiveReportsField;
        
        private bool archiveReportsFieldSpecified;
        
        private string reportApplicationURLField;
        
        private string repositoryApplicationURLField;
        
        public bool archiveReports {
            get {
                return this.archiveReportsField;
            }
            set {
                this.archiveReportsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool archiveReportsSpecified {
            get {
                return this.archiveReportsFieldSpecified;
            }
            set {
                this.archiveReportsFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string reportApplicationURL {
            get {
                return this.reportApplicationURLField;
            }
            set {
                this.reportApplicationURLField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string repositoryApplicationURL {
            get {
                return this.repositoryApplicationURLField;
            }
            set {
                this.repositoryApplicationURLField = value;
            }
        }
    }
}
