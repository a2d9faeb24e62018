namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserFlexibleSeatingGuestGetResponse : OCIDataResponse {
        private bool isActiveField;
        
        private bool enableAssociationLimitField;
        
        private int associationLimitHoursField;
        
        private string unlockPhonePINCodeField;
        
        private AccessDeviceMultipleContactEndpointRead20 accessDeviceEndpointField;
        
        private string hostUserIdField;
        
        private string hostLastNameField;
        
        private string hostFirstNameField;
        
        private System.DateTime hostAssociationDateTimeField;
        
        private bool hostAssociationDateTimeFieldSpecified;
        
        private bool hostEnforcesAssociationLimitField;
        
        private bool hostEnforcesAssociationLimitFieldSpecified;
        
        private int hostAssociationLimitHoursField;
        
        private bool hostAssociationLimitHoursFieldSpecified;
        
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
        public bool enableAssociationLimit {
            get {
                return this.enableAssociationLimitField;
            }
            set {
                this.enableAssociationLimitField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string unlockPhonePINCode {
            get {
                return this.unlockPhonePINCodeField;
            }
            set {
                this.unlockPhonePINCodeField = value;
            }
        }
        
        /// <remarks/>
        public AccessDeviceMultipleContactEndpointRead20 accessDeviceEndpoint {
            get {
                return this.accessDeviceEndpointField;
            }
            set {
                this.accessDeviceEndpointField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hostUserId {
            get {
                return this.hostUserIdField;
            }
            set {
                this.hostUserIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hostLastName {
            get {
                return this.hostLastNameField;
            }
            set {
                this.hostLastNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string hostFirstName {
            get {
                return this.hostFirstNameField;
            }
            set {
                this.hostFirstNameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime hostAssociationDateTime {
            get {
                return this.hostAssociationDateTimeField;
            }
            set {
                this.hostAssociationDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostAssociationDateTimeSpecified {
            get {
                return this.hostAssociationDateTimeFieldSpecified;
            }
            set {
                this.hostAssociationDateTimeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool hostEnforcesAssociationLimit {
            get {
                return this.hostEnforcesAssociationLimitField;
            }
            set {
                this.hostEnforcesAssociationLimitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostEnforcesAssociationLimitSpecified {
            get {
                return this.hostEnforcesAssociationLimitFieldSpecified;
            }
            set {
                this.hostEnforcesAssociationLimitFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int hostAssociationLimitHours {
            get {
                return this.hostAssociationLimitHoursField;
            }
            set {
                this.hostAssociationLimitHoursField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hostAssociationLimitHoursSpecified {
            get {
                return this.hostAssociationLimitHoursFieldSpecified;
            }
            set {
                this.hostAssociationLimitHoursFieldSpecified = value;
            }
        }
    }
}
