using System.Xml.Serialization;

namespace BroadWorksSchema.Release.R21_0.OCI {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Serializable()]
    public class EnterpriseCallCenterEnhancedReportingReportTemplateModifyRequest : OCIRequest {

        private string serviceProviderIdField;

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

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string serviceProviderId {
            get {
                return this.serviceProviderIdField;
            }
            set {
                this.serviceProviderIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string newName {
            get {
                return this.newNameField;
            }
            set {
                this.newNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token", IsNullable=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public LabeledFileResource xsltTemplate {
            get {
                return this.xsltTemplateField;
            }
            set {
                this.xsltTemplateField = value;
            }
        }

        /// <remarks/>
        public CallCenterReportTemplateAccessOption scope {
            get {
                return this.scopeField;
            }
            set {
                this.scopeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool scopeSpecified {
            get {
                return this.scopeFieldSpecified;
            }
            set {
                this.scopeFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isEnabledSpecified {
            get {
                return this.isEnabledFieldSpecified;
            }
            set {
                this.isEnabledFieldSpecified = value;
            }
        }

        /// <remarks/>
        public bool isRealtimeReport {
            get {
                return this.isRealtimeReportField;
            }
            set {
                this.isRealtimeReportField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isRealtimeReportSpecified {
            get {
                return this.isRealtimeReportFieldSpecified;
            }
            set {
                this.isRealtimeReportFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> filterNumber {
            get {
                return this.filterNumberField;
            }
            set {
                this.filterNumberField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool filterNumberSpecified {
            get {
                return this.filterNumberFieldSpecified;
            }
            set {
                this.filterNumberFieldSpecified = value;
            }
        }

        /// <remarks/>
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
