namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserEnhancedCallLogsGetListResponse17sp4 : OCIDataResponse {
        private int totalNumberOfRowsField;

        private object itemField;

        /// <remarks/>
        public int totalNumberOfRows {
            get {
                return this.totalNumberOfRowsField;
            }
            set {
                this.totalNumberOfRowsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("extendedEntry", typeof(UserEnhancedCallLogsGetListResponse17sp4ExtendedEntry))]
        [System.Xml.Serialization.XmlElementAttribute("legacyEntry", typeof(UserEnhancedCallLogsGetListResponse17sp4LegacyEntry))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class UserEnhancedCallLogsGetListResponse17sp4ExtendedEntry {
        private ExtendedMixedCallLogsEntry[] extendedCallLogField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("extendedCallLog")]
        public ExtendedMixedCallLogsEntry[] extendedCallLog {
            get {
                return this.extendedCallLogField;
            }
            set {
                this.extendedCallLogField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class UserEnhancedCallLogsGetListResponse17sp4LegacyEntry {
        private MixedCallLogsEntry[] callLogField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("callLog")]
        public MixedCallLogsEntry[] callLog {
            get {
                return this.callLogField;
            }
            set {
                this.callLogField = value;
            }
        }
    }
}
