namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserHotelingHostGetResponse14 : OCIDataResponse {
        
        private bool isActiveField;
        
        private int associationLimitHoursField;
        
        private HotelingHostAccessLevel accessLevelField;
        
        private string guestLastNameField;
        
        private string guestFirstNameField;
        
        private string guestPhoneNumberField;
        
        private string guestExtensionField;
        
        private string guestLocationDialingCodeField;
        
        private System.DateTime guestAssociationDateTimeField;

        private bool guestAssociationDateTimeFieldSpecified;

        /// <remarks/>
        public bool isActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public int associationLimitHours {
            get {
                return this.associationLimitHoursField;
            }
            set {
                this.associationLimitHoursField = value;
            }
        }
        
        /// <remarks/>
        public HotelingHostAccessLevel accessLevel {
            get {
                return this.accessLevelField;
            }
            set {
                this.accessLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string guestLastName {
            get {
                return this.guestLastNameField;
            }
            set {
                this.guestLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string guestFirstName {
            get {
                return this.guestFirstNameField;
            }
            set {
                this.guestFirstNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string guestPhoneNumber {
            get {
                return this.guestPhoneNumberField;
            }
            set {
                this.guestPhoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string guestExtension {
            get {
                return this.guestExtensionField;
            }
            set {
                this.guestExtensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string guestLocationDialingCode {
            get {
                return this.guestLocationDialingCodeField;
            }
            set {
                this.guestLocationDialingCodeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime guestAssociationDateTime {
            get {
                return this.guestAssociationDateTimeField;
            }
            set {
                this.guestAssociationDateTimeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool guestAssociationDateTimeSpecified {
            get {
                return this.guestAssociationDateTimeFieldSpecified;
            }
            set {
                this.guestAssociationDateTimeFieldSpecified = value;
            }
        }
    }
}
