namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserINIntegrationGetResponse : OCIDataResponse {
        
        private int originatingServiceKeyField;
        
        private bool originatingServiceKeyFieldSpecified;
        
        private int terminatingServiceKeyField;
        
        private bool terminatingServiceKeyFieldSpecified;
        
        /// <remarks/>
        public int originatingServiceKey {
            get {
                return this.originatingServiceKeyField;
            }
            set {
                this.originatingServiceKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool originatingServiceKeySpecified {
            get {
                return this.originatingServiceKeyFieldSpecified;
            }
            set {
                this.originatingServiceKeyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int terminatingServiceKey {
            get {
                return this.terminatingServiceKeyField;
            }
            set {
                this.terminatingServiceKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool terminatingServiceKeySpecified {
            get {
                return this.terminatingServiceKeyFieldSpecified;
            }
            set {
                this.terminatingServiceKeyFieldSpecified = value;
            }
        }
    }
}
