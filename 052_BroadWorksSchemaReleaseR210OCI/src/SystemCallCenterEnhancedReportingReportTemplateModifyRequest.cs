namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SystemCallCenterEnhancedReportingReportTemplateModifyRequest : OCIRequest {
        
        private string nameField;
        
        private string newNameField;
        
        private string descriptionField;
        
        private LabeledFileResource xsltTemplateField;
        
        private CallCenterReportTemplateAccessOption scopeField;
        
        private bool scopeFieldSpecified;
        
        private bool isEnabledField;
        
        private bool isEnabledFieldSpecified;
        
        private bool isRealtimeReportField;
        
        private bool isRealtimeReportFieldSpecified;
        
        private System.Nullable<int> filterNumberField;
        
        private bool filterNumberFieldSpecified;
        
        private string[] filterValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public LabeledFileResource xsltTemplate {
            get {
                return this.xsltTemplateField;
            }
            set {
                this.xsltTemplateField = value;
            }
        }
        
        public CallCenterReportTemplateAccessOption scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }
        
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }
        
        public bool isRealtimeReport {
            get {
                return this.isRealtimeReportField;
            }
            set {
                this.isRealtimeReportField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRealtimeReportSpecified {
            get {
                return this.isRealtimeReportFieldSpecified;
            }
            set {
                this.isRealtimeReportFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> filterNumber {
            get {
                return this.filterNumberField;
            }
            set {
                this.filterNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filterNumberSpecified {
            get {
                return this.filterNumberFieldSpecified;
            }
            set {
                this.filterNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("filterValue", DataType="token", IsNullable=false)]
        public string[] filterValue {
            get {
                return this.filterValueField;
            }
            set {
                this.filterValueField = value;
            }
        }
    }
}
