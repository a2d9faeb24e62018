namespace BroadWorksSchema.Release.R21_0.OCI {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UserRouteListModifyRequest : OCIRequest {
        
        private string userIdField;
        
        private bool treatOriginationsAndPBXRedirectionsAsScreenedField;
        
        private bool treatOriginationsAndPBXRedirectionsAsScreenedFieldSpecified;
        
        private bool useRouteListIdentityForNonEmergencyCallsField;
        
        private bool useRouteListIdentityForNonEmergencyCallsFieldSpecified;
        
        private bool useRouteListIdentityForEmergencyCallsField;
        
        private bool useRouteListIdentityForEmergencyCallsFieldSpecified;
        
        private string[] assignedNumberRangeStartListField;
        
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
        public bool treatOriginationsAndPBXRedirectionsAsScreened {
            get {
                return this.treatOriginationsAndPBXRedirectionsAsScreenedField;
            }
            set {
                this.treatOriginationsAndPBXRedirectionsAsScreenedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool treatOriginationsAndPBXRedirectionsAsScreenedSpecified {
            get {
                return this.treatOriginationsAndPBXRedirectionsAsScreenedFieldSpecified;
            }
            set {
                this.treatOriginationsAndPBXRedirectionsAsScreenedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useRouteListIdentityForNonEmergencyCalls {
            get {
                return this.useRouteListIdentityForNonEmergencyCallsField;
            }
            set {
                this.useRouteListIdentityForNonEmergencyCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useRouteListIdentityForNonEmergencyCallsSpecified {
            get {
                return this.useRouteListIdentityForNonEmergencyCallsFieldSpecified;
            }
            set {
                this.useRouteListIdentityForNonEmergencyCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool useRouteListIdentityForEmergencyCalls {
            get {
                return this.useRouteListIdentityForEmergencyCallsField;
            }
            set {
                this.useRouteListIdentityForEmergencyCallsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool useRouteListIdentityForEmergencyCallsSpecified {
            get {
                return this.useRouteListIdentityForEmergencyCallsFieldSpecified;
            }
            set {
                this.useRouteListIdentityForEmergencyCallsFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("phoneNumber", DataType="token", IsNullable=false)]
        public string[] assignedNumberRangeStartList {
            get {
                return this.assignedNumberRangeStartListField;
            }
            set {
                this.assignedNumberRangeStartListField = value;
            }
        }
    }
}
