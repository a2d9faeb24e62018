namespace BroadWorksSchema.Release.R21_0.OCI {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GroupInstantGroupCallGetInstanceResponse17 : OCIDataResponse {
        
        private ServiceInstanceReadProfile17 serviceInstanceProfileField;
        
        private string[] destinationPhoneNumberField;
        
        private bool isAnswerTimeoutEnabledField;
        
        private int answerTimeoutMinutesField;
        
        private bool answerTimeoutMinutesFieldSpecified;
        
        /// <remarks/>
        public ServiceInstanceReadProfile17 serviceInstanceProfile {
            get {
                return this.serviceInstanceProfileField;
            }
            set {
                this.serviceInstanceProfileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("destinationPhoneNumber", DataType="token")]
        public string[] destinationPhoneNumber {
            get {
                return this.destinationPhoneNumberField;
            }
            set {
                this.destinationPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool isAnswerTimeoutEnabled {
            get {
                return this.isAnswerTimeoutEnabledField;
            }
            set {
                this.isAnswerTimeoutEnabledField = value;
            }
        }
        
        /// <remarks/>
        public int answerTimeoutMinutes {
            get {
                return this.answerTimeoutMinutesField;
            }
            set {
                this.answerTimeoutMinutesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool answerTimeoutMinutesSpecified {
            get {
                return this.answerTimeoutMinutesFieldSpecified;
            }
            set {
                this.answerTimeoutMinutesFieldSpecified = value;
            }
        }
    }
}
