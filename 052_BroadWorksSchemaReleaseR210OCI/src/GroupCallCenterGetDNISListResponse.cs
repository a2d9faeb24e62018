namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupCallCenterGetDNISListResponse : OCIDataResponse {
        
        private bool displayDNISNumberField;
        
        private bool displayDNISNameField;
        
        private bool promoteCallsFromPriority1to0Field;
        
        private bool promoteCallsFromPriority2to1Field;
        
        private bool promoteCallsFromPriority3to2Field;
        
        private int promoteCallsFromPriority1to0SecondsField;
        
        private int promoteCallsFromPriority2to1SecondsField;
        
        private int promoteCallsFromPriority3to2SecondsField;
        
        private OCITable dnisTableField;
        
        /// <remarks/>
        public bool displayDNISNumber {
            get {
                return this.displayDNISNumberField;
            }
            set {
                this.displayDNISNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool displayDNISName {
            get {
                return this.displayDNISNameField;
            }
            set {
                this.displayDNISNameField = value;
            }
        }
        
        /// <remarks/>
        public bool promoteCallsFromPriority1to0 {
            get {
                return this.promoteCallsFromPriority1to0Field;
            }
            set {
                this.promoteCallsFromPriority1to0Field = value;
            }
        }
        
        /// <remarks/>
        public bool promoteCallsFromPriority2to1 {
            get {
                return this.promoteCallsFromPriority2to1Field;
            }
            set {
                this.promoteCallsFromPriority2to1Field = value;
            }
        }
        
        /// <remarks/>
        public bool promoteCallsFromPriority3to2 {
            get {
                return this.promoteCallsFromPriority3to2Field;
            }
            set {
                this.promoteCallsFromPriority3to2Field = value;
            }
        }
        
        /// <remarks/>
        public int promoteCallsFromPriority1to0Seconds {
            get {
                return this.promoteCallsFromPriority1to0SecondsField;
            }
            set {
                this.promoteCallsFromPriority1to0SecondsField = value;
            }
        }
        
        /// <remarks/>
        public int promoteCallsFromPriority2to1Seconds {
            get {
                return this.promoteCallsFromPriority2to1SecondsField;
            }
            set {
                this.promoteCallsFromPriority2to1SecondsField = value;
            }
        }
        
        /// <remarks/>
        public int promoteCallsFromPriority3to2Seconds {
            get {
                return this.promoteCallsFromPriority3to2SecondsField;
            }
            set {
                this.promoteCallsFromPriority3to2SecondsField = value;
            }
        }
        
        /// <remarks/>
        public OCITable dnisTable {
            get {
                return this.dnisTableField;
            }
            set {
                this.dnisTableField = value;
            }
        }
    }
}
