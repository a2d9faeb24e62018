namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GroupInstantGroupCallGetInstanceResponse19sp1 : OCIDataResponse {
        
        private ServiceInstanceReadProfile19sp1 serviceInstanceProfileField;
        
        private string[] destinationPhoneNumberField;
        
        private bool isAnswerTimeoutEnabledField;
        
        private int answerTimeoutMinutesField;
        
        private bool answerTimeoutMinutesFieldSpecified;
        
        private string networkClassOfServiceField;
        
        /// <remarks/>
        public ServiceInstanceReadProfile19sp1 serviceInstanceProfile {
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string networkClassOfService {
            get {
                return this.networkClassOfServiceField;
            }
            set {
                this.networkClassOfServiceField = value;
            }
        }
    }
}
