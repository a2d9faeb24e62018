namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserConsolidatedDeleteRequest : OCIRequest {
        
        private string userIdField;
        
        private bool deleteExistingDevicesField;
        
        private bool deleteExistingDevicesFieldSpecified;
        
        private UnassignPhoneNumbersLevel unassignPhoneNumbersField;
        
        private bool unassignPhoneNumbersFieldSpecified;
        
        public UserConsolidatedDeleteRequest() {
            this.deleteExistingDevicesField = true;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public bool deleteExistingDevices {
            get {
                return this.deleteExistingDevicesField;
            }
            set {
                this.deleteExistingDevicesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deleteExistingDevicesSpecified {
            get {
                return this.deleteExistingDevicesFieldSpecified;
            }
            set {
                this.deleteExistingDevicesFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public UnassignPhoneNumbersLevel unassignPhoneNumbers {
            get {
                return this.unassignPhoneNumbersField;
            }
            set {
                this.unassignPhoneNumbersField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool unassignPhoneNumbersSpecified {
            get {
                return this.unassignPhoneNumbersFieldSpecified;
            }
            set {
                this.unassignPhoneNumbersFieldSpecified = value;
            }
        }
    }
}
