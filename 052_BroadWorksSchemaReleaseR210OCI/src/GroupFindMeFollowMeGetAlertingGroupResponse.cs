namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupFindMeFollowMeGetAlertingGroupResponse : OCIDataResponse {
        
        private string alertingGroupDescriptionField;
        
        private bool useDiversionInhibitorField;
        
        private bool answerConfirmationRequiredField;
        
        private int numberOfRingsField;
        
        private string[] phoneNumberField;
        
        private OCITable userTableField;
        
        private OCITable criteriaTableField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string alertingGroupDescription {
            get {
                return this.alertingGroupDescriptionField;
            }
            set {
                this.alertingGroupDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public bool useDiversionInhibitor {
            get {
                return this.useDiversionInhibitorField;
            }
            set {
                this.useDiversionInhibitorField = value;
            }
        }
        
        /// <remarks/>
        public bool answerConfirmationRequired {
            get {
                return this.answerConfirmationRequiredField;
            }
            set {
                this.answerConfirmationRequiredField = value;
            }
        }
        
        /// <remarks/>
        public int numberOfRings {
            get {
                return this.numberOfRingsField;
            }
            set {
                this.numberOfRingsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("phoneNumber", DataType="token")]
        public string[] phoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public OCITable userTable {
            get {
                return this.userTableField;
            }
            set {
                this.userTableField = value;
            }
        }
        
        /// <remarks/>
        public OCITable criteriaTable {
            get {
                return this.criteriaTableField;
            }
            set {
                this.criteriaTableField = value;
            }
        }
    }
}
